/*
 * Player info panel with setters for name, coin, eCurrency, class and avatar. Enabling it moves
 * and shrinks the snow model and the love bottle, found by name, and hides the top and character
 * panels. Disabling it puts those objects back at fixed values and shows the panels again.
 */
using UnityEngine;

public class PlayerInforUI : MonoBehaviour
{
    public UILabel playerName;
    public UILabel playerCoin;
    public UILabel playereCurrency;
    public UISprite classImage;
    public LoadWWWTexture playerImageLoader;

    private GameObject gobjTopPanel;
    private GameObject gobjCharacterPanel;

    void OnEnable()
    {
        GameObject snow = GameObject.Find("Model_Snow");
        // Moves the model's parent, not the model itself.
        snow.transform.parent.localPosition = new Vector3(-175f, 4.5f, 0f);
        snow.transform.localScale = new Vector3(85, 85, 1);

        GameObject bottle = GameObject.Find("LoveBottle");
        bottle.transform.localPosition = new Vector3(205f, -405f, 0f);
        bottle.transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);

        // The panels are cached here because GameObject.Find cannot find them once they are
        // inactive, and OnDisable needs them to turn them back on. OnDisable therefore assumes
        // OnEnable has run.
        gobjTopPanel = GameObject.Find("TopPanel");
        gobjCharacterPanel = GameObject.Find("CharacterPanel");

        gobjTopPanel.SetActive(false);
        gobjCharacterPanel.SetActive(false);
    }

    void OnDisable()
    {
        GameObject snow = GameObject.Find("Model_Snow");
        snow.transform.parent.localPosition = Vector3.zero;
        snow.transform.localScale = new Vector3(90, 90, 1);

        GameObject bottle = GameObject.Find("LoveBottle");
        bottle.transform.localPosition = new Vector3(260f, -443f, 0f);
        bottle.transform.localScale = Vector3.one;

        gobjTopPanel.SetActive(true);
        gobjCharacterPanel.SetActive(true);
    }

    public void SetPlayerName(string name)
    {
        playerName.text = name;
    }

    public void SetPlayerCoin(int coin)
    {
        playerCoin.text = coin.ToString();
    }

    public void SetPlayereCurrency(int ecurrency)
    {
        playereCurrency.text = ecurrency.ToString();
    }

    public void SetClassImage(bool enable)
    {
        classImage.enabled = enable;
    }

    public void SetPlayerImage(string path)
    {
        playerImageLoader.LoadImage(path);
    }
}
