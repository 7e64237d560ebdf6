/*
 * Routes a failed API response to the matching dialog. ExpectionHandle stores the caller's retry
 * and remove callbacks in static fields, then picks a path by error code: the timeout code that
 * APIRequest.Timer produces opens a timeout dialog, three system codes force a logout, and every
 * other code is looked up in the error message table. Each path ends by running the remove
 * callback except the timeout path and the dialog for a code missing from the table.
 */
using UnityEngine;
using PL.Network;

public class APIExpectionService{
	/// <summary>
	/// Overwritten by every ExpectionHandle call, so only the latest request's callbacks are kept.
	/// </summary>
	static System.Action removeAPI;
	static System.Action retryAPI;
	
	public static void ExpectionHandle(APIRequestResponse response,RetryType type, System.Action retryEvent,System.Action removeEvent){
		removeAPI = removeEvent;
		retryAPI = retryEvent;
		switch(response.error){
			case"ERROR_NETWORK_02":APITimeOut(type);break;
			case"ERROR_SYSTEM_902":ForcedLogOut("ERROR_SYSTEM_902");break;
			case"ERROR_SYSTEM_903":ForcedLogOut("ERROR_SYSTEM_903");break;
			case"ERROR_SYSTEM_904":ForcedLogOut("ERROR_SYSTEM_904");break;
			default:ShowErrorMessage(response.error);break;
		}
	}
	
	static void APITimeOut(RetryType type){
		// Any BaseDialog already in the scene suppresses the timeout dialog, and the retry
		// callback is then never handed on.
		BaseDialog dialog = GameObject.FindObjectOfType<BaseDialog>() as BaseDialog;
		if(dialog != null){
			return;
		}
		
		// For RepeatLoading the dialog gets no callback; every other type hands retryAPI to the
		// dialog.
		if(type != RetryType.RepeatLoading){
			ServerMessageDialogFactory dialogFactory = new ServerMessageDialogFactory("網路逾時，嘗試重新連線",ServerMessageType.TimeOut,retryAPI);
			dialogFactory.isNet = true;
			dialogFactory.CreateDialog();
		}else{
			ServerMessageDialogFactory dialogFactory = new ServerMessageDialogFactory("網路逾時，重新載入場景",ServerMessageType.LoadingResource,null);
			dialogFactory.isNet = true;
			dialogFactory.CreateDialog();
		}
		
	}
	
	
	static void ForcedLogOut(string errorCode){
		ErrorMessageDAO proxyDAO = DAOFactory.GetDAO(DAOType.ErrorMessage) as ErrorMessageDAO;
		ErrorMessage errorMsg = proxyDAO.FindByErrorCode(errorCode);
		// Falls back to showing the raw code when the table has no entry.
		string msg = errorMsg != null ? errorMsg.msg : "ErrorCode Not Found :" + errorCode;

		// Clears the stored user records and loads the Login scene once clearing completes; it is
		// given to the dialog instead of running here.
		System.Action act = ()=>{
			ClearUserRecordService.ClearAll(()=>{
				Application.LoadLevel("Login");
			});
		};
			
	
		BaseDialogFactory dialogFactory = new BaseDialogFactory(msg,string.Empty,act,null,null);
		dialogFactory.CreateDialog();

		// The remove callback runs right away, without waiting for the dialog.
		if(removeAPI != null){
			removeAPI();
		}
	}
	
	static void ShowErrorMessage(string errorCode){
		// A null or empty code shows nothing and only runs the remove callback.
		if(string.IsNullOrEmpty(errorCode)){
			if(removeAPI != null){
				removeAPI();
			}
			return;
		}

		ErrorMessageDAO proxyDAO = DAOFactory.GetDAO(DAOType.ErrorMessage) as ErrorMessageDAO;
		ErrorMessage errorMsg = proxyDAO.FindByErrorCode(errorCode);
		// A code missing from the table gets a network-style dialog and returns before the remove
		// callback.
		if(errorMsg == null){
			ServerMessageDialogFactory dialogFactory = new ServerMessageDialogFactory("ErrorCode Not Found :" + errorCode,ServerMessageType.Message,null);
			dialogFactory.isNet = true;
			dialogFactory.CreateDialog();
			return;
		}
		
		if(errorMsg.type == ErrorType.Error){
			//對話框處理
			string msg = errorMsg.title + "\n <" + errorMsg.code + ">";
			BaseDialogFactory dialogFactory = new BaseDialogFactory(msg,string.Empty,null,null,null);
			dialogFactory.CreateDialog();
		}else if(errorMsg.type == ErrorType.Network){
			ServerMessageDialogFactory dialogFactory = new ServerMessageDialogFactory(errorMsg.msg,ServerMessageType.TimeOut,null);
			dialogFactory.isNet = true;
			dialogFactory.CreateDialog();
		}else{
			//提示訊息
			string[] splitMsg = errorMsg.msg.Split(',');
			string title = string.Empty;
			string message = string.Empty;
			if(splitMsg.Length > 1){
				title = splitMsg[0];
				message = splitMsg[1];
			}else{
				title = splitMsg[0];
			}
			BaseDialogFactory dialogFactory = new BaseDialogFactory(title,message,null,null,null);
			dialogFactory.CreateDialog();
		}

		if(removeAPI != null){
			removeAPI();
		}
	}

}
