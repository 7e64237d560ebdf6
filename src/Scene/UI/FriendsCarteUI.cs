/*
 * One card in the community list showing a player's name, login time and photo. SetButtonStatus
 * shows the friend button group when true and the random-player group otherwise.
 */
using UnityEngine;
using System;

public class FriendsCarteUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel loginTimeLabel;
	public UISprite giftsButton;
	public UISprite inviteButton;

	public GameObject friendButtonStatus;
	public GameObject randomBUttonStatus;

	public LoadWWWTexture photoLoader;

	public void SetFriendName(string name)
	{
		nameLabel.text = name;
	}

	public void SetLoginTime(string time)
	{
		loginTimeLabel.text = time;
    }

	public void SetPlayerPhoto(string path,Action onFinish)
	{
		photoLoader.LoadImage (path,onFinish, onFinish);
	}

	public void SetButtonStatus(bool enable)
	{
		friendButtonStatus.SetActive (enable);
		randomBUttonStatus.SetActive (!enable);
	}

	public void SetGiftButtonEnable(bool enable)
	{
        giftsButton.gameObject.GetComponent<BoxCollider>().enabled = enable;
		giftsButton.color = Color.gray;
	}

    /// <summary>
    /// Turns off the invite collider and greys the sprite, so the button neither responds nor looks
    /// active.
    /// </summary>
    public void SetInviteButtonDisable()
    {
        inviteButton.gameObject.GetComponent<BoxCollider>().enabled = false;
        inviteButton.color = Color.gray;
    }

}
