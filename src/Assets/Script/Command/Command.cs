using System;
using UnityEngine;

/// <summary> 1.可以直接新增 Behaviours 來 Excecute.
/// It have different behaviours, to create "one Scene" for GameScene.(another Command and function)
/// </summary>
public abstract class Command 
{
    public Action<Command> onFinished;

    public abstract void Excecute();
    
    ~Command()
    {
        onFinished = null;
    }
    
    /// <summary>
    /// 初始化設定處無須宣告.
    /// 當出事敘使用外部呼叫方式時, 這個 function 可以取消.
    /// </summary>
    protected virtual bool AutoFinish()
    {
        return true;
    }

    protected void FinishCommand() 
    {
        if (onFinished != null) 
            onFinished(this);
    }

    public void ExcecuteTemplate(Action<Command> onFinished)
    {
        this.onFinished = onFinished;
        Excecute();

        if (AutoFinish()) FinishCommand();
    }
}
