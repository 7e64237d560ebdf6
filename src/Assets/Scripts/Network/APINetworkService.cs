/*
 * Sends API requests through one shared scene object built from a prefab, adding one APIRequest
 * component per call. APIs waiting for a result are kept in a static list. A success removes the
 * API from the list by name and hands the response text to it. A failure goes to the exception
 * handler, which can call RetryAPI to resend every API still listed. When the last request
 * component is gone, the waiting animation is turned off and the shared object is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.Network;
using PL.Network;

namespace PL.Network{
	public class APINetworkService{
		static string servicePrefab = GlobalResourcesPath.Prefab + "Network/ServerService";
		static List<IBaseAPI> APIList = new List<IBaseAPI>();
		
		public static void RequestProcedual(IBaseAPI baseAPI,bool loadingAnimation = true,RetryType type = RetryType.Add){
			GameObject serviceObj = null;
			switch(type){
				case RetryType.RepeatLoading:break;
				// Retries are not added to APIList again, because RetryAPI is looping over that
				// list and changing it there would break the loop.
				case RetryType.Retry:
					//序列API的回傳結果，不須要清空List
					serviceObj = CreateServiceObj();
					RequestAPI(serviceObj,baseAPI,type);
					break;
				case RetryType.Add:
					APIList.Add(baseAPI);
					serviceObj = CreateServiceObj();
					SetLoadingAnimation(serviceObj,loadingAnimation);
					RequestAPI(serviceObj,baseAPI,type);
					break;
			}
		}
		
		static GameObject CreateServiceObj(){
			// Looking the object up by name lets requests that overlap share one object and one
			// waiting animation.
			GameObject serviceObj = GameObject.Find("ServerServiceObj");
			if(serviceObj == null){
				serviceObj = (Object.Instantiate(UnityEngine.Resources.Load(servicePrefab)) as GameObject);
				serviceObj.name = "ServerServiceObj";
			}
			
			return serviceObj;
		}
		
		static void SetLoadingAnimation(GameObject serviceObj,bool loadingAnimation){
			Assets.Script.Network.ServerService service = serviceObj.GetComponentInChildren<Assets.Script.Network.ServerService>() as Assets.Script.Network.ServerService;
			
			// The waiting animation is never shown on the LoadingPage scene.
			if(Application.loadedLevelName == "LoadingPage"){
				loadingAnimation = false;
			}
			
			service.EnableWaitingAnimation(loadingAnimation);
		}
		
		
		
		public static void RequestAPI(GameObject serviceObj,IBaseAPI baseAPI,RetryType type){
			// onFinish removes only this request's own component, so other requests on the object
			// carry on.
			APIRequest request = serviceObj.AddComponent<APIRequest>() as APIRequest;
			request.onFinish = ()=>{
				RemoveAPIRequest(serviceObj,request);
			};

			request.Request(baseAPI,(APIRequestResponse data)=>{
				if(data.status){
					RemoveAPIList(baseAPI);
					baseAPI.ApplyResponseData(data.data.ToString());
				}else{
					APIExpectionService.ExpectionHandle(data,type,RetryAPI,()=>{
						RemoveAPIList(baseAPI);
					});
				}
			});
			
			APIConfig.apiCount++;
		}
		
		public static void RemoveAPIList(IBaseAPI baseAPI){
			// Removal matches by APIName, so one success removes every listed entry with that
			// name.
			APIList.RemoveAll((IBaseAPI e)=>{
				return (e.APIName.Equals(baseAPI.APIName) == true);
			});
		}
		
		static void RetryAPI(){
			foreach(IBaseAPI apiService in APIList){
                Debug.Log(apiService.APIName);
				if(apiService != null){
					RequestProcedual(apiService,true,RetryType.Retry);
				}
			}
		}
		
		static void RemoveAPIRequest(GameObject serverObj,APIRequest request){
			Object.DestroyImmediate(request);
			
			// The count is taken after DestroyImmediate, so the component just removed is not
			// counted.
			bool flag = serverObj.GetComponentsInChildren<APIRequest>().Length > 0 ? true : false;

			if(!flag){
				serverObj.GetComponentInChildren<Assets.Script.Network.ServerService>().EnableWaitingAnimation(false);
				Object.DestroyImmediate(serverObj.gameObject);
			} 
		}
	}
	



}
