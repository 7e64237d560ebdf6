/*
 * Exposes OnLeaveButtonClick as a click target; its body is empty, so a click has no effect.
 */
using UnityEngine;

public class LeaveShoppingStoreUI : MonoBehaviour
{
	public void OnLeaveButtonClick()
	{
	}
}
