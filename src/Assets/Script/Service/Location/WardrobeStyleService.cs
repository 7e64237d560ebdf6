/*
 * Loads the wardrobe style for one screen type. The type is fixed at construction and mapped to
 * the matching WardrobeStyleDAO request each time LoadStyleData is called.
 */
using UnityEngine;

public class WardrobeStyleService
{
	private WardrobeStyleType	wardrobeType;
	
	private	WardrobeStyleDAO	WardrobeStyleDAO;
	
	public WardrobeStyleService(WardrobeStyleType type)
	{
		wardrobeType		= type;
		this.WardrobeStyleDAO = DAOFactory.GetDAO(DAOType.WardrobeStyle) as WardrobeStyleDAO;
	}
	
	~WardrobeStyleService()
	{
		this.WardrobeStyleDAO = null;
	}
	
	public	WardrobeStyle	LoadStyleData()
	{
		WardrobeStyle		style	= null;
		
		// Each call makes a new request to the DAO. A type not listed below leaves style null, and
		// null is returned.
		switch (wardrobeType)
		{
		case	WardrobeStyleType.Testroom:
			style	= this.WardrobeStyleDAO.RequestPlayerTestroomStyle();
			break;
			
		case	WardrobeStyleType.ApparelShop:
			style	= this.WardrobeStyleDAO.RequestApparelShopStyle();
			break;
			
		case	WardrobeStyleType.HairShop:
			style	= this.WardrobeStyleDAO.RequestHairShopStyle();
			break;
			
		case	WardrobeStyleType.Vogue:
			style	= this.WardrobeStyleDAO.RequestVogueStyle();
			break;
		}
		
		return style;
	}	
}
