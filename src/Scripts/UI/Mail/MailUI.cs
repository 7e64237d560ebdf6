/*
 * Mail list screen that observes the mail DAO. It registers in Start and unregisters in OnDestroy.
 * Each UpdataVisual notification starts the controller's CreateMailProcedual coroutine to rebuild
 * the list.
 */
using UnityEngine;

public class MailUI : MonoBehaviour, IObservVisual
{
    public MailUIController MailController;
    public GameObject AllReceive;

    public GameObject Grid;
    public UIScrollView ScrollView;

	void Start () {
        MailController.MailDAO.DAORegistObserver(this);
    }

    void OnDestroy()
    {
        MailController.MailDAO.RemoveRegister(this);
    }

    /// <summary>
    /// With one or more items the receive-all button is clickable and white. With zero or fewer its
    /// collider is off and it is grayed.
    /// </summary>
    public void SetAllReceiveActive(int num)
    {
        if (num > 0)
        {
            AllReceive.GetComponent<BoxCollider>().enabled = true;
            AllReceive.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            AllReceive.GetComponent<BoxCollider>().enabled = false;
            AllReceive.GetComponent<UISprite>().color = Color.gray;
        }
    }

    public void SetAllReceiveActive(bool show)
    {
        AllReceive.SetActive(show);
    }

    public void ResetPosition()
    {
        if (ScrollView.enabled)
        {
            ScrollView.ResetPosition();
        }
        Grid.GetComponent<UIGrid>().enabled = true;
        MailController.OnFinishState = false;
    }

    public void UpdataVisual()
    {
        StartCoroutine(MailController.CreateMailProcedual());
    }


}
