/*
 * Vogue redressing screen that displays its title, points and joined count through a
 * VogueRedressingUIController created in Awake. It refreshes once in Start, then registers with
 * the controller's VogueRequestDataDAO as an observer, so every later UpdataVisual call refreshes
 * it again. OnDestroy removes that registration.
 */
using UnityEngine;

public class VogueRedressingUI : MonoBehaviour, IObservVisual
{
    public VogueRedressingUIController VogueRedressingUIController;
    public ModelDressUI ModelDressUI;
    public UILabel Title;
    public UILabel Integration;
    public UILabel Count;

    void Awake()
    {
        VogueRedressingUIController = new VogueRedressingUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        // Refresh first so the labels hold data before any change notification arrives.
        VogueRedressingUIController.RefreshUI();
        VogueRedressingUIController.VogueRequestDataDAO.RegistObserver(this);
    }

    void OnDestroy()
    {
        // Drops this component from the DAO's observers so they no longer refer to it after it is
        // destroyed.
        VogueRedressingUIController.VogueRequestDataDAO.RemoveRegister(this);
    }

    //設置標題
    public void SetTitle(string title)
    {
        Title.text = title;
    }

    //設置獎勵積分
    public void SetIntegration(int number)
    {
        Integration.text = number.ToString();
    }

    //設置已參加服裝店
    public void SetCount(int count)
    {
        Count.text = count.ToString();
    }

    //設置返回按鈕事件
    public void OnClickBackEvent()
    {
        VogueRedressingUIController.BackEvent();
    }

    //設置返回參加時裝局按鈕事件
    public void OnClickRedressingEvent()
    {
        // Redressing and back clicks are both handled by the controller.
        VogueRedressingUIController.RedressingEvent();
    }

    /// <summary>
    /// Called through IObservVisual when the DAO notifies; it reruns the same refresh as Start.
    /// </summary>
    public void UpdataVisual()
    {
        VogueRedressingUIController.RefreshUI();
    }
}
