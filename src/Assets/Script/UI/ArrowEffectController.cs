/*
 * Tears down a one-shot arrow effect. When its animation ends or DestroyArrow is called, it
 * removes input handlers from other UI objects in the scene and destroys its own GameObject.
 * Disabling the component also clears the cover press handlers.
 */
using UnityEngine;

public class ArrowEffectController : MonoBehaviour
{

    void OnDisable()
    {
        RemoveStoryEvent();
    }


    public void AnimationOnFinish()
    {
        RemoveEvent();
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }

    public void DestroyArrow()
    {
        RemoveStoryEvent();
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Empties the onClick list on the child named "Collider" under each active PageNumber in the
    /// scene.
    /// </summary>
    private void RemoveEvent()
    {
        PageNumber[] pageNumberTool = GameObject.FindObjectsOfType<PageNumber>();

        for (int i = 0; i < pageNumberTool.Length; i++)
        {
            GameObject colliderObj =  pageNumberTool[i].gameObject.transform.FindChild("Collider").gameObject;
            UIEventTrigger triggerTool= colliderObj.GetComponent<UIEventTrigger>();
            triggerTool.onClick.Clear();
        }
    }
    private void RemoveStoryEvent()
    {
        CoverUI[] coverUIArray = GameObject.FindObjectsOfType<CoverUI>();
        if (coverUIArray != null)
        {
            foreach (CoverUI ui in coverUIArray)
            {
                ui.CoverUIController.pressEvent = null;
            }
        }
    }

}
