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
#if UNITY_IOS && !UNITY_EDITOR
        CreateFillParentWebView_IOS(url, IOSCloseCallBack);
#else
        using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.WebViewTool")){
			myPluginClass.CallStatic("CreateFillParentWebView",url,gobjName,methodName);
        }
#endif
    }
    public static void RemoveWebView(){
#if UNITY_IOS && !UNITY_EDITOR
        RemoveWebView_IOS();
#else
        using(AndroidJavaClass myPluginClass = new AndroidJavaClass("tw.androidplugin.com.androidplugin.WebViewTool")){
			myPluginClass.CallStatic("RemoveWebView");
        }
#endif
    }
}
