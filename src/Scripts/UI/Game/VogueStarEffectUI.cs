/*
 * Holds the star and particle objects of an effect and builds its VogueStarEffectController in
 * Awake, passing itself. Callers can show or hide each particle object.
 */
using UnityEngine;

public class VogueStarEffectUI : MonoBehaviour
{
    public VogueStarEffectController VogueStarEffectController;
    public GameObject Star;
    public GameObject Particles01;
    public GameObject Particles02;

    void Awake()
    {
        VogueStarEffectController = new VogueStarEffectController(this);
    }

    public void SetParticles01Acitve(bool show)
    {
        Particles01.SetActive(show);
    }

    public void SetParticles02Active(bool show)
    {
        Particles02.SetActive(show);
    }



}
