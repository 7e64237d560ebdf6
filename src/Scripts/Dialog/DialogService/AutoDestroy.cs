/*
 * Strategy that, when run, tells a hint dialog to destroy itself after the stored duration by
 * calling its SetAutoDestroy.
 */
using UnityEngine;

public class AutoDestroy : IDialogStategy
{
	
	public HintDialogUI dialogGObj;
	private float duration=0;
	
    public AutoDestroy(HintDialogUI dialog, float duration)
	{
        this.dialogGObj = dialog;
		this.duration=duration;
	}
	
	public void DispalyUI()
    {
        this.dialogGObj.SetAutoDestroy(this.duration);
    }
}
