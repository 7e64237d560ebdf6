/*
 * Keeps a list of visual observers on top of a proxy DAO and calls UpdataVisual on each one when
 * NotifyObservers runs. An observer is added only if no equal one is already registered, so
 * registering twice keeps one entry. RequestMainData does nothing here.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// For Complex DAO
/// 
/// Create Observer Pattern
/// Notify when have an Update
/// </summary>

public class DataProvideBase : ProxyDAOBase
{
    List<IObservVisual> Observers;

    public DataProvideBase()
    {
        this.Observers = new List<IObservVisual>();
    }

    public void RegistObserver(IObservVisual observer)
    {
        var source = Observers.Find(e=>e.Equals(observer));

        if (source == null)
        {
            Observers.Add(observer);
        }
    }

    public void RemoveRegister(IObservVisual observer)
    {
        if (Observers.IndexOf(observer) >= 0)
        {
            Observers.Remove(observer);
        }
    }

    public void NotifyObservers()
    {
        // Counting down from the last index means an observer that removes itself during
        // UpdataVisual does not shift the entries still to be visited.
        for (int i = Observers.Count; i > 0; i--)
        {
            if (Observers != null)
            {
                Observers[i - 1].UpdataVisual();
            }
            else
            {
                Observers.Remove(Observers[i - 1]);
            }
        }
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {

    }

    ~DataProvideBase()
    {
        Observers.Clear();
        Observers = null;


    }
}
