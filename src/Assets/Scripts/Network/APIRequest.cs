/*
 * Sends one API call as an HTTP POST and reports the result through a callback. Request starts two
 * coroutines by name: RequestProcedual posts the method name and JSON arguments, parses the reply
 * into APIRequestResponse and calls the callback, while Timer waits outTime seconds, then calls
 * the same callback with error ERROR_NETWORK_02 and removes this component. A successful parse
 * stops Timer, and a Timer that fires first stops RequestProcedual; onFinish runs only after a
 * parsed reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using LitJson;
using Newtonsoft.Json;
using PL.Network;

public class APIRequestResponse{
	public bool status;
	public JsonData data;
	public string error;

	~APIRequestResponse(){
		data = null;
	}
}

public class APIRequest : MonoBehaviour {
	Action<APIRequestResponse> APIonComplete;
	/// <summary>
	/// Seconds before Timer reports a timeout, 20 by default.
	/// </summary>
	public float outTime = 20f;
	/// <summary>
	/// While true, requests wait before sending and Timer keeps counting, so they end as timeouts.
	/// </summary>
	public static bool IsDebugCloseNET = false;

	public Action onFinish{get;set;}

	public void Request(IBaseAPI baseAPI,Action<APIRequestResponse> requestComplete){
		APIonComplete = requestComplete;
		// Started by name so that StopCoroutine with the same string can stop it later.
		StartCoroutine("RequestProcedual",baseAPI);
		StartCoroutine("Timer");
	}

	IEnumerator RequestProcedual(IBaseAPI baseAPI){
		WWWForm form = new WWWForm();
		form.AddField("method",baseAPI.APIName);
		form.AddField("data",baseAPI.sendArgs);

		// The log tag reads APIConfig.apiCount as it is at this moment.
		int apiNumber = APIConfig.apiCount;
		string url = string.Format("加載API - {0} - {1}:\n{2}?method={3}&data={4}",apiNumber,baseAPI.APIName,baseAPI.serverPath,baseAPI.APIName,baseAPI.sendArgs);
		Debug.Log(url);

		while(IsDebugCloseNET){
			yield return null;
		}

		// The request is polled once per frame until it finishes.
		WWW www = new WWW(baseAPI.serverPath,form);
		while(!www.isDone){
			yield return new WaitForEndOfFrame();
		}

		// On a transport error this coroutine ends without calling back, so the caller hears only
		// Timer's timeout after outTime seconds.
		if(!string.IsNullOrEmpty(www.error)){
			Debug.LogError(string.Format("回傳API - {0} - {1}:\n{2}",apiNumber,baseAPI.APIName,www.error));
			yield break;
		}

		APIRequestResponse responseData = null;
		try{
			string jsonData = null;
			// Encodes the second character of the text and compares the bytes with the UTF-8 byte
			// order mark; on a match six leading bytes of the raw body are skipped, otherwise
			// three.
			byte[] bom = Encoding.UTF8.GetBytes(www.text.ToCharArray(),1,1);
			if(bom[0] == 239 && bom[1] == 187 && bom[2] == 191){
				jsonData = Encoding.UTF8.GetString(www.bytes,6,www.bytes.Length - 6);
			}else{
				jsonData = Encoding.UTF8.GetString(www.bytes,3,www.bytes.Length - 3);
			}

			// The callback receives the parsed object whatever its status and error fields hold.
			responseData = JsonConvert.DeserializeObject<APIRequestResponse>(jsonData);
			if(responseData.data != null){
				string json = responseData.data.ToString();
				// Only the logged copy is cut: data of 20000 characters logs its first 16000 with
				// a warning, while the callback still gets the full data.
				if(json.Length > 16000){
					json = json.Remove(16000);
					Debug.LogWarning(string.Format("回傳API - {0} - {1}:{2}",apiNumber,baseAPI.APIName,"資料長度過長! 以下為刪減後資訊. "));
				}
				Debug.Log(string.Format("回傳API - {0} - {1}:\n{2}",apiNumber,baseAPI.APIName,json));
			}

			if(APIonComplete != null){
				APIonComplete(responseData);
			}
		}catch(LitJson.JsonException e){
			Debug.Log("JsonExpection apiName: " + baseAPI.APIName + "\n" + e);
			yield break;
		}

		// Yielding the response object waits one frame before Timer is stopped and onFinish runs.
		yield return responseData;
		StopCoroutine("Timer");
		FinishDestroy();
	}

	IEnumerator Timer(){
		// Reached only if RequestProcedual has not stopped this coroutine first.
		yield return new WaitForSeconds(outTime);
		if(APIonComplete != null){
			APIRequestResponse timeOutResponse = new APIRequestResponse();
			timeOutResponse.error = "ERROR_NETWORK_02";
			timeOutResponse.data = "逾時";
			APIonComplete(timeOutResponse);
		}
		StopCoroutine("RequestProcedual");
		// Destroys this component only, not its GameObject.
		Destroy(this);
	}

	/// <summary>
	/// Only invokes onFinish; nothing is destroyed here.
	/// </summary>
	void FinishDestroy(){
		if(onFinish != null){
			onFinish();
		}
	}
}
