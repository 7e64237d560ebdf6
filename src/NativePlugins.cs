/*
 * Lazily creates and caches one vibration implementation and one photo implementation, chosen by
 * the running platform, so callers can use the interfaces without platform checks. Each property
 * builds its object on first read and returns the same instance after that. Every platform other
 * than Android and iPhone, the editor included, gets the Android implementations.
 */
using UnityEngine;

public static class NativePlugins
{
    private static IViration vibration;
	private static ITakePhoto photo;
    public static IViration Vibration
    {
        get
        {
            if(vibration == null){
                switch (Application.platform)
                {
                    case RuntimePlatform.Android:
                    // Constructing AndroidVibration runs its static fields, which look up the
                    // current activity through the Java bridge.
                    vibration = new AndroidVibration();
                    break;
                    case RuntimePlatform.IPhonePlayer:
                    vibration = new IOSVibration();
                    break; 
                    default:
                    vibration = new AndroidVibration();
                    break;
                }
            }
            return vibration;
        }
    }
	
	 public static ITakePhoto Photo{
            get{
                if(photo == null){
                    switch (Application.platform){
                        case RuntimePlatform.Android:
                        photo = new AndroidPhoto();
                        break;
                        case RuntimePlatform.IPhonePlayer:
                        photo = new IOSPhoto();
                        break; 
                        default:
                        photo = new AndroidPhoto();
                        break;
                    }
                }
                return photo;
            }

    }
}
