/// <summary>
/// Visit page interfaces: one creates the page, one sets its controller and displayer.
/// </summary>
public interface IVisitPageFactory
	{
		void CreateVisitPage();
	}
public interface IVisitPageProduce
	{
		void SetVisitPageController();
		void SetDispalyer();
	}
