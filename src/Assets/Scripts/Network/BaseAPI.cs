/*
 * Base for the API wrappers. RequestUser holds the fields sent with player calls, and BaseAPI
 * supplies what APIRequest reads, namely the method name, server URL and the send object
 * serialized to JSON, plus ApplyResponseData, which turns reply text into the typed Response and
 * hands it to onSuccess.
 */
using UnityEngine;
using System;
using LitJson;
using Newtonsoft.Json;

namespace PL.Network{
	public class RequestUser : ISendAPI{
		public int player_id;
		public string deviceUID = null;
		/// <summary>
		/// Read from UserRecordInfo.serverData whenever a Send object is built, so that data must
		/// be set first.
		/// </summary>
		public int app_version = UserRecordInfo.serverData.appVersion;
		public int static_version = UserRecordInfo.serverData.staticVersion;
	}
	
	public abstract class BaseAPI<Tsend,Tresponse> : IBaseAPI where Tsend : ISendAPI where Tresponse : IResponseAPI{
		protected ISendAPI sendData;
		public Action<Tresponse> onSuccess;
		
		public BaseAPI(ISendAPI send){
			this.sendData = send;
		}
		
		~BaseAPI(){
			sendData = null;
			onSuccess = null;
		}



		public virtual string APIName{
			// Defaults to the class name; the wrappers override it with the server's method
			// string, and the empty setters ignore assignments.
			get{return GetType().Name;}
			set{}
		}
		
		public virtual string serverPath{
			get{return APIConfig.ServerPath;}
			set{}
		}
		
		public string sendArgs{
			// Serialized again on each read, so later changes to the send object are included.
			get{return JsonConvert.SerializeObject(sendData);}
			set{}
		}
		
		public Tresponse ResArgs{get; private set;}
		
		public void ApplyResponseData(string jsonText){
			try{
				// If parsing throws, ResArgs keeps its previous value and onSuccess is skipped; a
				// null result is stored but also skips onSuccess.
				ResArgs = JsonConvert.DeserializeObject<Tresponse> (jsonText);
				if(ResArgs != null && onSuccess != null){
					onSuccess(ResArgs);
				}
			}catch(JsonSerializationException e){
				Debug.LogWarning(e + " \n" + jsonText);
			}catch(Exception e){
				Debug.Log(e);
			}
		}
	}
}
