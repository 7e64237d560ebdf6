/*
 * One story cover. Awake builds its CoverUIController so the controller exists before Start asks
 * it to refresh the cover. SetTitle and SetBackground load textures from Resources. Clicks go to
 * the controller, and a press runs the controller's pressEvent only when one is set;
 * ArrowEffectController clears that field.
 */
using UnityEngine;

public class CoverUI : MonoBehaviour
{
    public CoverUIController CoverUIController;
    public UITexture Title;
    public UITexture Background;

    void Awake()
    {
        CoverUIController = new CoverUIController(this);
    }
	// Use this for initialization
	void Start () 
    {
        CoverUIController.RefreshUI();
	}

    public void SetTitle(string path)
    {
        Texture texture = Resources.Load<Texture>(path);
        Title.mainTexture = texture;
    }
    public void SetBackground(string path)
    {
        Texture texture = Resources.Load<Texture>(path);
        Background.mainTexture = texture;
    }

    public void OnClickEvent()
    {
        CoverUIController.ClickEvnet();
    }

    void OnPress()
    {
        if (CoverUIController.pressEvent != null)
        {
            CoverUIController.pressEvent.Invoke();
        }
    }

}
