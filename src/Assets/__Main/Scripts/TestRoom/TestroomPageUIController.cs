using UnityEngine;
using System.Collections.Generic;

public class TestroomPageUIController : MonoBehaviour {

	private int CurrectPage;

	private List<UISprite> Pages;

	private float Width = 720f;

	public int PageNumber {
		get;
		set;
	}

	public TweenSilderController SlideController;

	public GameObject PagePrefab;

	public UIGrid PageRoot;

	private string EmptyPageName = "dressing_022a";

	private string FullPageName = "dressing_022b";
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
		Pages = new List<UISprite>();
	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		SlideController.slideEvent = SlidePage;
		CreatePageProduce();
		FirstHidePage();
		CenterPageRoot();
	}

	void OnDestroy() {
		Pages = null;
	}

	private void CreatePageProduce() {
		if (PageNumber != 0) {
			for (int i = 0; i < PageNumber; i++) {
				GameObject tmp = Instantiate(PagePrefab) as GameObject;
				InitializeNGUITransform(tmp.transform);
				Pages.Add(tmp.GetComponent<UISprite>());
			}
		}
	}
	/// <summary>
	/// Initializes the NGU.
	/// </summary>
	/// <param name="target">Target.</param>
	private void InitializeNGUITransform(Transform target) {
		target.parent = PageRoot.gameObject.transform;
		target.localPosition = Vector3.zero;
		target.localScale = Vector3.one;
	}
	/// <summary>
	/// Firsts the hide page.
	/// </summary>
	private void FirstHidePage() {
		if (Pages.Count > 0) {
			Pages[0].spriteName = FullPageName;
			CurrectPage = 0;
		}
	}
	/// <summary>
	/// Centers the page root.
	/// </summary>
	private void CenterPageRoot() {
		ReduceGridCellWidth();
		float cellWidth = PageRoot.cellWidth;
		float difference = (cellWidth * (int)System.Math.Round((double)PageNumber/2f)) - cellWidth/2f;
		PageRoot.transform.localPosition += new Vector3(-1f* difference, 0f,0f);
	}
	/// <summary>
	/// Slides the page.
	/// </summary>
	/// <param name="number">Number.</param>
	private void SlidePage(int number) {
		int index = 0;
		if (number<0) {
			index = System.Math.Max((CurrectPage+number),0);
		}else {
			index = System.Math.Min(CurrectPage+number, Pages.Count);
		}

		Pages[CurrectPage].spriteName = EmptyPageName;

		Pages[index].spriteName = FullPageName;
		CurrectPage = index;
	}
	/// <summary>
	/// Reduces the width of the grid cell.
	/// </summary>
	private void ReduceGridCellWidth () {
		float reduceAmount = Width/PageRoot.cellWidth;
		if (reduceAmount < PageNumber) {
			PageRoot.cellWidth = Width/PageNumber;
		}
	}


}
