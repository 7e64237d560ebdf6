/*
 * Confirm dialog view whose labels and icon are filled by the caller. Left and right clicks pass
 * this dialog to caller-set callbacks, and an unset callback is ignored.
 */
using UnityEngine;
using System;

/// <summary>
/// 確認購買票券的 Dialog: 數量與金幣價格
/// </summary>
public class BuyTicketCheckDialog : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel numberLabel;
	public UILabel spendLabel;
	public UISprite itemIcon;

	public Action<BuyTicketCheckDialog> rightButtonEvent;
	public Action<BuyTicketCheckDialog> leftButtonEvent;

	public void OnRightButtonClick()
	{
		if (rightButtonEvent != null)
			rightButtonEvent(this);
	}

	public void OnLeftButtonClick()
	{
		if (leftButtonEvent != null)
			leftButtonEvent(this);
	}
}
