/*
 * Keeps the same observer registry without a base class: observers are added once each, removed
 * only if present, and notified last-to-first through UpdataVisual.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// For Complex IDAO
/// 
/// Create Observer Pattern
/// Notify when have an Update
/// </summary>

public class DataProvideBaseByIDAO
{
    List<IObservVisual> Observers;

    public DataProvideBaseByIDAO()
    {
        this.Observers = new List<IObservVisual>();
    }

    public void RegistObserver(IObservVisual observer)
    {
        var source = Observers.Find(e => e.Equals(observer));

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
        // Counting down means an observer that unregisters itself inside UpdataVisual leaves the
        // lower indices still to be visited unchanged.
        for (int i = Observers.Count; i > 0; i--)
        {
            if (Observers != null)
            {
                Observers[i - 1].UpdataVisual();
            }
        }
    }

    ~DataProvideBaseByIDAO()
    {
        Observers.Clear();
        Observers = null;


    }
}
