/*
 * Shows one result model. On Start or RefreshUI it dresses the model with the contestant's cloth
 * IDs and sets the player name, so ContestantData must be set before Start.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;

public class ModelResultUIController : MonoBehaviour {
	
	public Contestants ContestantData {get; set;}
	
	public ModelDressUI ModelDressUI;
	public UILabel PlayerName;
	
	void Start () {
		RefreshUI();
	}
		
	public void RefreshUI(){
		ModelDressingController dressing = ModelDressUI.dressingController;
        dressing.OutsideDataCloth(SplitClothID());
        SetPlayerName(ContestantData.PlayerName);
    }
	
	private void SetPlayerName(string name){
		PlayerName.text = name;
	}
	
	/// <summary>
	/// Example: "12,,34," yields [12, 34], because empty pieces are skipped; a non-numeric piece
	/// makes Convert.ToInt32 throw.
	/// </summary>
	private List<int> SplitClothID(){
		string[] clothid = ContestantData.ClothID.Split(',');
		List<int> result = new List<int>();
		
		foreach(var a in clothid){
            if(a != string.Empty){
			    result.Add(System.Convert.ToInt32(a));
            }
		}
		
		return result;
	}
}
