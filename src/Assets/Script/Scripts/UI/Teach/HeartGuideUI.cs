/*
 * Setters for the heart guide's tip and experience labels, its progress bar and a particle effect.
 */
using UnityEngine;

//愛心引導UI
public class HeartGuideUI : MonoBehaviour
{
    public UILabel tipLabel;
    public UILabel expLabel;
    public UISlider barSlider;
    public ParticleSystem getEffect;

    public void PlayGetEffect()
    {
        getEffect.Play();
    }

    public void SetTipLabel(string text)
    {
        tipLabel.text = text;
    }

    public void SetExpLabel(string text)
    {
        expLabel.text = text;
    }

    public void SetBarSlider(float v)
    {
        // UISlider value is a fraction from 0 to 1.
        barSlider.value = v;
    }
}
