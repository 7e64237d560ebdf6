/*
 * Keeps weak references to listeners so that registering them does not keep them alive, and
 * broadcasts to each live one through an abstract hook that a subclass supplies. A listener can be
 * added only once and is removed by identity. Collected entries are pruned when the count is read
 * and before each broadcast. A flag stops a broadcast from starting while another is running.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 弱連結控制器
/// </summary>
abstract public class WeakProviderBase : IWeakProvider {

    List<WeakReference> weakObjects;
    /// <summary>
    /// 物件數量計算
    /// </summary>
    public int ObjectCount {
        get {
            // The getter changes the list: it prunes collected targets so the count covers only
            // live listeners.
            this.weakObjects.RemoveAll( e => e.IsAlive == false );
            return this.weakObjects.Count;
        }
        
        private set
        {
            
        }
    }
    /// <summary>
    /// 是否正在處理物件廣播
    /// </summary>
    bool executing = false;

    public WeakProviderBase() {
        this.weakObjects = new List<WeakReference>();
    }
    
    /// <summary>
    /// 增加事件監聽器
    /// </summary>
    /// <param name="inObserver">In observer.</param>
    public void AddEventListener<T>( T inObserver )  {
        WeakReference weakReference = this.FindWeakReference( inObserver );
        if( weakReference != null ) {
            // Matching is by reference, so adding the same instance twice throws.
            throw new InvalidOperationException( "已經有此物件在群組中了" + inObserver );
        }

        this.weakObjects.Add( new WeakReference( inObserver ) );
    }

    /// <summary>
    /// 移除事件監聽器
    /// </summary>
    /// <param name="inObserver">In observer.</param>
    public void RemoveEventListener<T>( T inObserver ) {
        WeakReference weakReference = this.FindWeakReference( inObserver );
        this.weakObjects.Remove( weakReference );
    }

    /// <summary>
    /// 開始執行事件
    /// </summary>
    public void ExecuteEvent () {
        // A hook that calls ExecuteEvent again lands here and throws.
        if ( this.executing ) {
            throw new InvalidOperationException( "You are in a Executing run, shouldn't call twice in a stack." );
        }

        this.executing = true;
        try {
		this.weakObjects.RemoveAll( e => e.IsAlive == false );
        // Walking backwards means a hook that removes the current listener does not shift entries
        // still to be visited.
        for ( int i = this.weakObjects.Count - 1; i >= 0; i-- ) {
            WeakReference weakReference = this.weakObjects[ i ];
            // A target can still be collected between the prune and this check.
            if ( weakReference.IsAlive ) {
                try {
                    this.ExecuteEventHook( weakReference );    
                } catch( InvalidCastException e ) {
                    throw e;
                }
            }
        }
        } finally {
            // The flag is reset even when a hook throws, so later broadcasts can still run.
            this.executing = false;
        }
    }

    abstract protected void ExecuteEventHook( WeakReference weakObject );
    #region private methods
    private WeakReference FindWeakReference( object inWeakObject ) {
        return this.weakObjects.Find( delegate( WeakReference e ) {
            return e.Target == inWeakObject;
        });
    }
    #endregion
}
