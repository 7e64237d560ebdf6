/*
 * Dating progress bar view. It writes the experience text and the slider value, shows or hides the
 * bar and hint, and plays the start or gain particle effect when asked. NGUI slider values run
 * from 0 to 1.
 */
using UnityEngine;

public class DatingBarUI : MonoBehaviour
{
    public UILabel expLable;
    public UISlider datingBar;
    public GameObject datingBarObj;
    public GameObject hintObj;

    public ParticleSystem startEffect;
    public ParticleSystem getEffect;

    public void SetExpLabel(string text)
    {
        expLable.text = text;
    }

    public void SetDatingBar(float v)
    {
        datingBar.value = v;
    }

    public void SetDatingBarActive(bool enable)
    {
        datingBarObj.SetActive(enable);
    }

    public void SetHintObjActive(bool enable)
    {
        hintObj.SetActive(enable);
    }

    public void PlayStartEffect()
    {
        startEffect.Play();
    }

    public void PlayGetEffect()
    {
        getEffect.Play();
    }
}
