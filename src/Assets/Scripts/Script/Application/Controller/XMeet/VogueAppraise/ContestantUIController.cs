/*
 * Controller for one contestant's display. It dresses the model from ContestantData's cloth IDs,
 * forwards clicks to NotifyVogue with itself, and can disable the collider. Playing the model
 * animation backwards reports AppariseComplete with the contestant data when the animation ends.
 * That report is made only if HasAppariseComplete was true when the reverse play started.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;

public class ContestantUIController {
	private ContestantUI ContestantUI;
	
	public VogueEffectUIController VogueEffectUIController;
	public Contestants ContestantData{get; set;}
	public bool HasAppariseComplete = false;
	
	public Action<ContestantUIController> NotifyVogue;
	public Action<Contestants> AppariseComplete;
	
	public ContestantUIController(ContestantUI displayer){
		ContestantUI = displayer;
	}
	
	~ContestantUIController(){
		ContestantUI = null;
	}
	
	public void ModelDressingCloth(){
		ContestantUI.SetModelDressing(ContestantData.ClothID);
	}
	
	public void OnClickEvent(){
		if(NotifyVogue != null){
			NotifyVogue(this);
		}
	}
	
	public void PlayModelAnimationReverse(){
		if(HasAppariseComplete){
			ContestantUI.ModelAnimation.AddOnFinished(AppraiseOnFinish);
		}
		ContestantUI.ModelAnimation.PlayReverse();
	}
	
	public void DisableCollider(){
		ContestantUI.SetBoxColliderActive(false);
	}
	
	private void AppraiseOnFinish(){
		if(AppariseComplete != null){
			AppariseComplete(ContestantData);	
		}
	}
}
