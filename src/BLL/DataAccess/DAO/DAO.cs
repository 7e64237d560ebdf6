/*
 * Base type returned by DAOFactory.GetProxyDAO. Subclasses implement RequestMainData, and
 * RequestComplete is an overridable hook that does nothing by default.
 */
using System;

public abstract class ProxyDAOBase
{
    /// <summary>
    /// 請求主要資料
    /// </summary>
    public abstract void RequestMainData(Action<ProxyDAOBase> onFinished);

    public ProxyDAOBase()
    {
    }

    /// <summary>
    /// 請求完成
    /// </summary>
    protected virtual void RequestComplete(string data)
    {

    }
}
