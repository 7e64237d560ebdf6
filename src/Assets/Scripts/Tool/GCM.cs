/*
 * Static wrappers that each call one static method on an Android Java plugin class, creating and
 * disposing the class handle on every call. The regID and IsInit fields are shared static state
 * that these methods do not touch.
 */
using UnityEngine;

public class GCMNotificationTool {
	
	public static string regID = string.Empty;
	
	public static bool IsInit = false;
	
	public static void CheckPlayServiceVersion(){
			using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.GCMNotificationActivity")){
				myPluginClass.CallStatic("CheckPlayServiceVersionState");
			}		
	}
	
	public static void GCMRegister(){
			using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.GCMNotificationActivity")){
				myPluginClass.CallStatic("GCMRegister");
			}		
	}
	
	
}
