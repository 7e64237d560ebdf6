/*
 * Notice board that switches between a list view and a detail view. Start creates one item per
 * notice from the Notice DAO, parents each under the list grid, and opens the list. Clicking an
 * item fills the detail view and shows it instead. Exit reloads the Mail DAO and then runs
 * onFinish and destroys the panel.
 */
using UnityEngine;
using System;

public class NoticePanelUI : MonoBehaviour {

	public NoticeMainUI mainUI;
	public NoticeSubUI  subUI;
    public Action onFinish;

	public GameObject noticeItemPrefab;
	
	public void ClickOpenSubUI( NoticeItemUI itemUI )
	{
		OpenSubUI(itemUI);
	}

	public void ClickOpenMainUI()
	{
		openMainUI();
	}

	// Use this for initialization
	void Start () 
	{
		NoticeDAO dao = (NoticeDAO)DAOFactory.GetDAO(DAOType.Notice);

		int i= 0;
		foreach( Notice data in dao.noticeList.allData )
		{
			GameObject obj = (GameObject)GameObject.Instantiate(noticeItemPrefab);

			NoticeItemUI itemUI = obj.GetComponent<NoticeItemUI>();

			itemUI.UpdateData(data);
			itemUI.SetPanelUI(this);
			// Parenting is followed by zero position and unit scale so the item fits the grid
			// before Reposition.
			itemUI.transform.parent = mainUI.grid.transform;
			itemUI.transform.localPosition = Vector3.zero;
			itemUI.transform.localScale = Vector3.one;

			mainUI.grid.Reposition();

			i++;
		}

		openMainUI();
	}

    private void OnDestroy()
    {
        this.mainUI = null;
        this.subUI = null;
        this.noticeItemPrefab = null;
        onFinish = null;
        Resources.UnloadUnusedAssets();
    }

	public void ExitClickEvent()
	{
        // onFinish and Destroy run in the reload callback, so the panel stays until the Mail data
        // is reloaded.
        ReLoadDAOService.ReLoadDAO(ProxyDAOType.Mail, () =>
            {
                if (onFinish != null)
                    onFinish();

                Destroy(this.gameObject);
            });
	}

	/// <summary>
	/// Resets the detail scroll view before hiding it so it opens at the top next time.
	/// </summary>
	private void openMainUI()
	{
		subUI.scrollView.ResetPosition();
		
		mainUI.gameObject.SetActive(true);
		subUI.gameObject.SetActive(false);
	}

	/// <summary>
	/// Fills the detail view before showing it; the list scroll view is reset first.
	/// </summary>
	private void OpenSubUI( NoticeItemUI itemUI )
	{
		mainUI.scrollView.ResetPosition();

		subUI.UpdateData(itemUI);

		subUI.gameObject.SetActive(true);
		mainUI.gameObject.SetActive(false);
	}
}
