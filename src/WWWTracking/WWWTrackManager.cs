/*
 * Sends tracking requests with Unity's WWW, driven by coroutines started by name. StartRequest
 * keeps the form and waits for the end of the frame; Release then disposes any previous WWW, and
 * Connection opens a new one. Connection waits until ConnectionRoutine sees the download done or
 * ConnectionTimeout fires, either of which sets isFinished, then stores the error or the response
 * text in wwwLog. Naming the coroutines lets CancelRequest and OnDisable stop them all.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class WWWTrackManager : MonoBehaviour{
	
	private string url = WWWModel.Dis_Url;
	
	public string Url
	{
		set
		{
			// Only the setter escapes; the initial value taken from WWWModel is used as is.
			url = System.Uri.EscapeUriString(value);
		}
		get
		{
			return url;
		}
	}
	
	private float timeout = WWWModel.TIMEOUT;
	public float Timeout
	{
		set
		{
			timeout = value;
		}
	}
	
	private static readonly string TAG = "Sam Add------------WWWTrackManager";
	
	protected WWW wwwConnect;
	
	private WWWForm form;
	
	private bool isFinished;
	
	// 重試次數
	private int retryCount;
	
	private string wwwLog;
	
	private string GetPath(string apiName)
	{
		StringBuilder s = new StringBuilder();
		
		return s.ToString();
	}
	
	public void StartRequest(string Url)
	{
		StartCoroutine("StartConnection");
	}
	
	public void StartRequest(WWWForm form)
	{
		// The form body is decoded only for the log line; the form itself is sent unchanged.
		string decodedString=WWW.UnEscapeURL(System.Text.Encoding.UTF8.GetString(form.data));
		TrackLog.Log(this.GetType().Name, "api:" + Url+"FORM" +decodedString);
		this.form = form;
		
		StartCoroutine("StartConnection");
	}
	
	private IEnumerator StartConnection()
	{
		yield return new WaitForEndOfFrame();
		
		Release();
		
		StartCoroutine("Connection");
	}
	
	private IEnumerator Connection()
	{
		if(form == null)
		{
			wwwConnect = new WWW(Url);
		}
		else
		{
			wwwConnect = new WWW(Url, form);
			TrackLog.Log(TAG, "Go URL :" +Url);
		}
		
		
		StartCoroutine("ConnectionRoutine");
		
		// The timeout is read once, so changing Timeout mid-request affects neither this timer nor
		// the matching stop below.
		float _timeout = timeout;
		if(_timeout > 0)
		{
			StartCoroutine("ConnectionTimeout", _timeout);
		}
		
		while(!isFinished)
		{
			yield return new WaitForEndOfFrame();
		}
		
		StopCoroutine("ConnectionRoutine");
		
		if(_timeout > 0)
		{
			StopCoroutine("ConnectionTimeout");
		}
		
		if(wwwConnect.error != null)
		{			
			wwwLog = wwwConnect.error;
			TrackLog.Log(TAG, "================wwwError:" + wwwLog);
			yield return null;
			
		}
		else
		{			
			wwwLog = wwwConnect.text;
		} 
		TrackLog.Log(TAG, "================wwwSuccess:" + wwwLog);
	}
	
	private IEnumerator ConnectionRoutine()
	{
		while(!wwwConnect.isDone)
		{			
			yield return new WaitForEndOfFrame();
		}
		
		isFinished = true;
	}
	
	private IEnumerator ConnectionTimeout(float delaytime)
	{
		yield return new WaitForSeconds(delaytime);
		
		// If the download already finished, the timer does nothing.
		if(!isFinished)
		{
			StopCoroutine("ConnectionRoutine");
			
			isFinished = true;
		}
	}
	
	private void Release()
	{
		if(wwwConnect != null)
		{			
			wwwConnect.Dispose();			
			wwwConnect = null;
		}
		// Resetting isFinished here lets the next Connection loop wait again.
		isFinished = false;
	}
	
	/// <summary>
	/// 取消這次的連線
	/// </summary>
	public void CancelRequest()
	{
		StopCoroutine("ConnectionRoutine");
		
		if(timeout > 0)
		{
			StopCoroutine("ConnectionTimeout");
		}
		StopCoroutine("Connection");
		StopCoroutine("StartConnection");
		Release();
		
		TrackLog.Log(TAG, "---------------Cancel WWW");
	}
	
	void OnDisable()
	{
		CancelRequest();
	}
}
