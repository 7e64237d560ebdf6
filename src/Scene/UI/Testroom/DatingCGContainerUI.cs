/*
 * Lists CG entries in a grid and closes itself. Display instantiates one DatingCGUI prefab per
 * entry under the grid, repositions the grid, then pushes the close handler onto ReturnStacker so
 * the back action closes the container. Closing tells every DatingCGUnchecker in the scene to
 * update before destroying the container.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class DatingCGContainerUI : MonoBehaviour
{
	public UIGrid gridUI;
	public DatingCGContainerController controller;

    void Awake()
	{
		controller = new DatingCGContainerController(this);
	}
	
	public void Display(List<DatingCGContainerController.CGItemEntity> cgItems)
	{
		foreach(DatingCGContainerController.CGItemEntity entity in cgItems)
		{
			GameObject obj = Instantiate (Resources.Load(GlobalResourcesPath.UIPrefab + "DatingCGUI")) as GameObject;
			obj.transform.parent = gridUI.transform;
			// Position and scale are reset after parenting, so each item starts at the grid origin
			// at its own size before Reposition lays them out.
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.GetComponent<DatingCGUI>().Init(entity.cgID,entity.items.ToArray());
		}
		gridUI.Reposition ();

        ReturnStacker.AddReturnStrategy(new DelegateRStrategy(OnCloseClickEvent));
	}


    public void OnCloseClickEvent()
    {
        DatingCGUnchecker[] dayingCGUnchecker = GameObject.FindObjectsOfType<DatingCGUnchecker>();

        foreach (DatingCGUnchecker obj in dayingCGUnchecker)
        {
            obj.UpdateNotifier();
        }

        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }
}
