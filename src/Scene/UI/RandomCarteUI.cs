/*
 * Card for a random player. SetCarte stores the player, shows the name and the
 * controller-formatted login time, then starts the icon download. Invite and visit clicks hand the
 * stored player to the controller built in Awake.
 */
using UnityEngine;
using System.Collections;

public class RandomCarteUI : MonoBehaviour
{
    private RandomCarteUIController randomCarteUIController;
    private Friend RandomFriend;
    public UILabel nameLabel;
    public UITexture iconTexture;
    public UILabel loginTimeLabel;
    private Texture2D Image;
    public GameObject Animation;

    void Awake()
    {
        randomCarteUIController = new RandomCarteUIController(this);
        // Target texture for LoadImageIntoTexture, which resizes it to the downloaded image.
        Image = new Texture2D(4, 4, TextureFormat.RGB24, false);
    }

    public void SetCarte(Friend random)
    {
        RandomFriend = random;
        nameLabel.text = RandomFriend.name;
        loginTimeLabel.text = randomCarteUIController.DisplayLoginTime(RandomFriend.loginTimeStr);
        StartCoroutine("LoadIcon");
    }

    public void InviteClickEvent()
    {
        randomCarteUIController.Invite(RandomFriend);
    }
    public void VisitClickEvent()
    {
        randomCarteUIController.Visit(RandomFriend);
    }
    
    public void ShowIcon(Texture image)
    {
        iconTexture.mainTexture = image;
    }

    /// <summary>
    /// Started by name, so renaming this method breaks the StartCoroutine call. On a download error
    /// it falls back to a texture from Resources. Either way it shows the result and hides the
    /// loading animation.
    /// </summary>
    private IEnumerator LoadIcon()
    {
        WWW www = new WWW(RandomFriend.icon);
        yield return www;

        if (www.error == null)
        {
            www.LoadImageIntoTexture(Image);
        }
        else
        {
            Image = Resources.Load("Texture/Community/暫代頭像_大") as Texture2D;
        }
        iconTexture.mainTexture = Image;
        Animation.SetActive(false);
    }
}
