/*
 * Singleton subclass of WeakProviderBase. Its hook casts each weak reference's target to
 * IWeakListener and calls its OnDataChangedEvent. The instance is created on the first read of
 * Instance, and the private setter does nothing.
 */
using System;

public class WeakProvider : WeakProviderBase {
    private static WeakProvider weakProvider = null;
    private WeakProvider ( ) { }

    public static WeakProvider Instance {
        get
        {
            if( WeakProvider.weakProvider == null ){
                WeakProvider.weakProvider = new WeakProvider();
            }
            
            return WeakProvider.weakProvider;
        }
        
        private set
        {
            
        }
    }

    override protected sealed void ExecuteEventHook( WeakReference weakObject ) {
        // The explicit cast throws InvalidCastException for a live target of another type. A
        // collected target gives null, which is reported with the same exception type.
        var target = ( IWeakListener )weakObject.Target;
        if ( target == null ) {
            throw new InvalidCastException( "無法轉型成目標類型:IWeakListener" );
        }

        target.OnDataChangedEvent();
    }
}
