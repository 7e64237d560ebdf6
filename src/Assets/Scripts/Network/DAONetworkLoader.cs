/*
 * Loads a configured set of proxy DAOs and reports once all of them are done. Awake builds the
 * list from preloadDAOTypes, StartLoadDAO asks each DAO for its main data, and each completion
 * removes that DAO; when the list empties, the static OnFinshed and LoadOnFinish(true) fire and
 * the loader destroys its GameObject.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DAONetworkLoader : MonoBehaviour {
	
	/// <summary>
	/// The count at Awake; unlike daoList it does not shrink as loads finish.
	/// </summary>
	public int totalDAO{get;set;}
	public List<ProxyDAOType> preloadDAOTypes;
	public List<ProxyDAOBase> daoList;
	
	/// <summary>
	/// Static, so listeners such as GameObjectLoader subscribe without a reference; OnDestroy
	/// clears it.
	/// </summary>
	public static Action OnFinshed;
	public Action<bool> LoadOnFinish;

	void OnDestroy(){
		OnFinshed = null;
		daoList.Clear();
		daoList = null;
		preloadDAOTypes.Clear();
		preloadDAOTypes = null;
	}
	
	void Awake () {
		daoList = new List<ProxyDAOBase>();
		foreach(ProxyDAOType type in preloadDAOTypes){
			Add(DAOFactory.GetProxyDAO(type));
		}
		totalDAO = daoList.Count;
	}
	
	public void StartLoadDAO(){		
		LoadDAOData();
	}
	
	void LoadDAOData(){
		// Walks from the end so that a completion removing the current entry during this loop
		// leaves the lower indices in place. With an empty list nothing is requested and no finish
		// event ever fires.
		for(int count= daoList.Count-1; count>=0; count--){
			ProxyDAOBase dao = daoList[count];
			dao.RequestMainData(OnDataLoadingFinishded);
		}
	}
	
	
	void OnDataLoadingFinishded(ProxyDAOBase dao){
		if(daoList == null){
			Debug.LogWarning("daoList is null!");
			return;
		}
		
		daoList.Remove(dao);
		// Example: three DAOs give three callbacks, and only the third empties the list.
		if (daoList.Count < 1) {
			if(OnFinshed != null) {
				OnFinshed();
			}
			
			if(LoadOnFinish != null) {
				LoadOnFinish(true);
			}

			CancelInvoke("OutofWaitingTime");
            Destroy(gameObject);
		}
	}
	
	void Add(ProxyDAOBase dao){
		if(daoList == null){
			daoList = new List<ProxyDAOBase>();
		}
		daoList.Add(dao);
	}
}
