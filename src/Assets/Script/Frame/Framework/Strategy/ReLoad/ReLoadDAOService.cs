/*
 * Reloads proxy DAOs from their main data. ReLoadDAO refreshes one type and calls back.
 * ReLoadDAOList walks a list in order and requests each DAO only after the previous one has
 * answered.
 */
using System;
using System.Collections.Generic;

public class ReLoadDAOService
{
	public ReLoadDAOService ()
	{

	}
    /// <summary>
    /// Position in the list, shared by all ReLoadDAOList calls; it is reset to 0 once the last DAO
    /// answers.
    /// </summary>
    private static int index = 0 ;
    public static void ReLoadDAO(ProxyDAOType DAOType , Action OnFinish)
    {
        ProxyDAOBase dao = DAOFactory.GetProxyDAO (DAOType);
        dao.RequestMainData ((ProxyDAOBase data) =>{
            if (OnFinish != null) {
                OnFinish();
            }
        });
    }

    public static void ReLoadDAOList( List<ProxyDAOType> daoList, Action onFinish)
    {
        // The list needs at least one entry, since daoList[index] is read before any count check.
        ProxyDAOBase dao = DAOFactory.GetProxyDAO (daoList[index]);
        dao.RequestMainData ((ProxyDAOBase data) =>{
            index++ ;
            if(index < daoList.Count)
            {
                ReLoadDAOList (daoList,onFinish);
            }                
            else            
            {
                index = 0 ;
                if(onFinish != null)
                {
                    onFinish () ;
                }
            }
        });
    }
}
