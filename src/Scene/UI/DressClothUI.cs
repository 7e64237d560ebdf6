/*
 * Builds its controller in Awake, passes cloth IDs given to AddCloth on to it, and asks it to
 * dress the model in Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class DressClothUI : MonoBehaviour
{
    public DressClothUIController DressClothUIController;
    public ModelDressUI ModelDressUI;
	void Awake () 
    {
        DressClothUIController = new DressClothUIController(this);
	}
    void Start()
    {
        DressClothUIController.DressCloth();
    }

    public void AddCloth(List<int> id)
    {
        DressClothUIController.AddClothID(id);
    }
}
