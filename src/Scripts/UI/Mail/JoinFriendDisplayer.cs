/*
 * Shows one friend-request mail. SetJoinData stores the mail and SetIcon downloads its Icon URL
 * into the texture. The accept and cancel buttons each send an AcceptFriendService request for
 * that mail with the matching JoinFriendType.
 */
using UnityEngine;
using System.Collections;

public class JoinFriendDisplayer : MonoBehaviour
{
    JoinFriendMail JoinData;
    public UITexture Icon;
    public UILabel Name;
    public UILabel LastLogin;

    public GameObject Animation;

    public void SetJoinData(JoinFriendMail data)
    {
        JoinData = data;
    }

    public void SetIcon()
    {
        StartCoroutine(LoadImageData());
    }

    private IEnumerator LoadImageData()
    {
        if (JoinData != null)
        {
            WWW www = new WWW(JoinData.Icon);

            // Polls once per frame until the download finishes.
            while (!www.isDone)
            {
                yield return null;
            }

            if (www.error == null)
            {
                // The 4x4 size is only a starting size, because LoadImageIntoTexture resizes the
                // texture to the downloaded image.
                Texture2D Image = new Texture2D(4, 4, TextureFormat.ARGB32, false);//Set Texture2D
                www.LoadImageIntoTexture(Image);
                Icon.mainTexture = Image;
            }
            // The loading animation is hidden whether or not the download succeeded. After a
            // failed download the previous texture stays in place.
            Animation.SetActive(false);
        }
        else
        {
            Debug.LogError("PlayerData is null, please SetData");
        }
    }

    public void SetName(string name)
    {
        Name.text = name;
    }

    public void SetLastLogin(string time)
    {
        LastLogin.text = time.ToString();
    }

    public void ClickAccpet()
    {
        IReceiveMailFactory acceptfriendservice = new AcceptFriendService(JoinData, JoinFriendType.Accept);
        acceptfriendservice.ResquestServer();
    }

    public void ClickCancel()
    {
        IReceiveMailFactory rejectfriendservice = new AcceptFriendService(JoinData, JoinFriendType.Reject);
        rejectfriendservice.ResquestServer();
    }


}
