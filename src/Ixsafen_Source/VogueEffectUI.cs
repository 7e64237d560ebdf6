/*
 * Holds references to the vogue effect objects and toggles each by activating or deactivating its
 * GameObject. Awake builds a VogueEffectUIController around this instance, so the controller can
 * call these setters from then on.
 */
using UnityEngine;

public class VogueEffectUI : MonoBehaviour
{
    public VogueEffectUIController VogueEffectUIController;
    public GameObject Light;
    public GameObject WinnerIcon;
    public GameObject LoserIcon;
    public GameObject StarEffect;
    public GameObject Spotlight;
    public GameObject ParticlesEffect;
    public GameObject IconLight;
    public Transform IconPos;

    private void Awake()
    {
        // Created in Awake so the controller is ready before Start and before any outside caller
        // uses it.
        VogueEffectUIController = new VogueEffectUIController(this);
    }

    // Use this for initialization
    void Start()
    {
    }

    public void SetLightActive(bool show)
    {
        // Toggling the GameObject also shows or hides all its children.
        Light.SetActive(show);
    }

    public void SetStarEffectActive(bool show)
    {
        StarEffect.SetActive(show);
    }

    public void SetSpotlightActive(bool show)
    {
        Spotlight.SetActive(show);
    }
    public void SetParticlesEffectActive(bool show)
    {
        ParticlesEffect.SetActive(show);
    }

    public void SetIconLightActive(bool show)
    {
        IconLight.SetActive(show);
    }

    /// <summary>
    /// Halts the ParticleSystem found under ParticlesEffect while leaving the object itself active.
    /// </summary>
    void StopParticles()
    {
        ParticleSystem particle = ParticlesEffect.GetComponentInChildren<ParticleSystem>();
        particle.Stop();
    }
}
