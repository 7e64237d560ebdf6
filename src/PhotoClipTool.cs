/*
 * Stores the name of a scene object and of a method to notify after an iOS photo clip finishes.
 * Both public methods write these names into the same static fields, so only the latest target is
 * notified. IOSSaveCallBack, marked for native-to-managed callbacks, finds the object by name and
 * sends it the stored method name.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using AOT;

public class PhotoClipTool {

	private delegate void IOSCallBack();
    [DllImport("__Internal")]
    private static extern void GetPhotoClipForCamera_IOS(string savePath , IOSCallBack callback);
    [DllImport("__Internal")]
    private static extern void GetPhotoClipForAlbum_IOS(string savePath, IOSCallBack callback); 

    private static string CallBackObjectName = string.Empty;
    private static string CallBackMethodName = string.Empty;

    /// <summary>
    /// Native code can only call back into static methods, which is why the target is kept in
    /// static fields and why the MonoPInvokeCallback attribute is needed for AOT builds.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(IOSCallBack))]
    static void IOSSaveCallBack(){
         // GameObject.Find returns null when no active object has this name, and the SendMessage
         // call then throws.
         var obj = GameObject.Find(CallBackObjectName);
	     obj.SendMessage(CallBackMethodName);
    }

     public static void GetPhotoClipForCamera(string gobjName, string methodName){

		CallBackObjectName = gobjName;
		CallBackMethodName = methodName;
    }

    public static void GetPhotoClipForAlbum(string gobjName, string methodName){
        CallBackObjectName = gobjName;
		CallBackMethodName = methodName;
    }

}
