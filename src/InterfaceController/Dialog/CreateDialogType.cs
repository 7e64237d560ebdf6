/// <summary>
/// Kinds of dialog to create, from point shortage to payment choice.
/// </summary>
public enum CreateDialogType
	{
		PointNotEnough,
		HideChapterUnlock,
		HideChapterLock,
		NomalChapter,
		LeavlLevel,
		BuyAllMerchandises,
		IntoShop,
		BuyMerchandise,
		ChosePayments,
	}
