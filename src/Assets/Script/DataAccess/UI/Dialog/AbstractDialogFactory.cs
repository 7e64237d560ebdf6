/*
 * Builds a dialog in four fixed steps. CreateDialog has a subclass instantiate the prefab and then
 * queue display strategies that point at it. It then runs every queued strategy in the order
 * added, and finally hooks the dialog's events.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class AbstractDialogFactory
{
    public List<IDialogStategy> dialogStrategy;

    public AbstractDialogFactory()
    {
        this.dialogStrategy = new List<IDialogStategy>();
    }
    ~AbstractDialogFactory()
    {
        dialogStrategy.Clear();
        dialogStrategy = null;
    }
    public void CreateDialog()
    {
        // LoadPrefab must come first, because subclasses read the dialog component it caches when
        // they build strategies and register events.
        LoadPrefab();
        SetStrategy();
        ExecuteStrategy();
        RegisterEvent();
    }
    public void AddStrategy(IDialogStategy strategy)
    {
        dialogStrategy.Add(strategy);
    }

    public void ExecuteStrategy()
    {
        foreach(var v in dialogStrategy)
        {
            v.DispalyUI();
        }
    }

    protected static Object Instantiate(Object original)
    {
        return Object.Instantiate(original);
    }

    protected static void Destroy(Object obj)
    {
        Object.Destroy(obj);
    }

    public abstract void LoadPrefab();
    public abstract void SetStrategy();
    public abstract void RegisterEvent();
}
