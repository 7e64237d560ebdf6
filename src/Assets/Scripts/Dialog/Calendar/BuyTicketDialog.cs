/*
 * Ticket purchase view with three quantity icons. Tapping an icon records it in onSelect, and the
 * right and left buttons pass this dialog to caller-set callbacks, which can read onSelect.
 */
using UnityEngine;
using System;

/// <summary>
/// 購買票券的 Dialog: 三種數量, 點選一種後確認
/// </summary>
public class BuyTicketDialog : MonoBehaviour
{
	public UILabel titleLabel;
	public UISprite itemIconx1;
	public UISprite itemIconx5;
	public UISprite itemIconx10;
	public UILabel itemCountx1;
	public UILabel itemCountx5;
	public UILabel itemCountx10;
	public UISprite onSelect;

	public Action<BuyTicketDialog> rightButtonEvent;
	public Action<BuyTicketDialog> leftButtonEvent;

	void Start()
	{
		// Handlers are attached in Start, so all three icons must be assigned by then.
		foreach (UISprite icon in new[] { itemIconx1, itemIconx5, itemIconx10 })
			UIEventListener.Get(icon.gameObject).onClick = OnSelectItem;
	}

	void OnSelectItem(GameObject icon)
	{
		// Only the last tapped icon is kept.
		onSelect = icon.GetComponent<UISprite>();
	}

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
