using UnityEngine;
using System.Runtime.InteropServices;
using AOT;

public class WebViewTool {
    private delegate void IOSCallBack();
    [DllImport("__Internal")]
    private static extern void CreateFillParentWebView_IOS(string url, IOSCallBack callback);
    [DllImport ("__Internal")]
    private static extern void RemoveWebView_IOS();

    private static string CallBackObjectName = string.Empty;
    private static string CallBackMethodName = string.Empty;
    
    [MonoPInvokeCallbackAttribute(typeof(IOSCallBack))]
    static void IOSCloseCallBack(){
         var obj = GameObject.Find(CallBackObjectName);
	     obj.SendMessage(CallBackMethodName);
    }

    public static void CreateFillParentWebView(string url,string gobjName, string methodName){
		CallBackObjectName = gobjName;
		CallBackMethodName = methodName;
        using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.WebViewTool")){
			myPluginClass.CallStatic("CreateFillParentWebView",url,gobjName,methodName);
        }
    }
    public static void RemoveWebView(){
        using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.WebViewTool")){
			myPluginClass.CallStatic("RemoveWebView");
        }
    }
}
