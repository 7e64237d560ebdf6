/*
 * Runs the loading-screen tip panel. It shows a random role's photo, then a random tip at a random
 * offset, and plays the tip animation. Every SetTips call counts as a click in
 * LoadingLogController.
 */
using UnityEngine;

public class TipController : MonoBehaviour
{
    public UITexture background;
    public UILabel lableTip;
    public Animator animatorTip;
    public GameObject gobjTip;

    public float rangeX;
    public float rangeY;

    private int randomRole;
    private TipData tipData;

    private string[] aryRolePhoto = { "Texture/Phone/文宇來電", "Texture/Phone/文杰來電", "Texture/Phone/文昊來電", "Texture/Phone/丹尼爾來電" };

	// Use this for initialization
	void Awake()
	{
        // Integer Random.Range excludes the upper bound, giving 0 to 3, one for each of the four
        // photos.
        randomRole = Random.Range(0, 4);
        background.mainTexture = Resources.Load<Texture2D>(aryRolePhoto[randomRole]);
        SetTips();

        // Awake's SetTips has already counted a click, but Begin zeroes the count afterwards, so
        // only later SetTips calls are logged.
        LoadingLogController.Begin(randomRole);
    }

    /// <summary>
    /// 設定Tips
    /// </summary>
	public void SetTips()
	{
        TipDAO tipDAO = DAOFactory.GetDAO(DAOType.Tip) as TipDAO;
        tipData = tipDAO.RandomItem(tipData, randomRole);

        //Tip內容
        lableTip.text = tipData.content;

        //Tip隨機位置
        float x = Random.Range(-rangeX, rangeX+1);
        // Float Random.Range includes both ends, so a rangeY of 50 gives an offset from -50 to 51.
        float y = Random.Range(-rangeY, rangeY+1);
        gobjTip.transform.localPosition = new Vector3(x, y, 0);

        LoadingLogController.Click();
        animatorTip.Play("LoadingTipAnimation");
	}
}
