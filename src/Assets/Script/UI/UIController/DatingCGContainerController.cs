/*
 * Builds CG gallery entries. SetCGData stores the CG list, and Display wraps each CG into a
 * CGItemEntity and hands the list to the UI in input order. If the player owns the whole CG, the
 * entity holds that single full item; otherwise it holds only the chips the player owns.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

public class DatingCGContainerController
{
    public DatingCGContainerUI containerUI;

    private List<DatingCGData> cgDatas;

    #region command

    public DatingCGContainerController (DatingCGContainerUI containerUI)
    {
        this.containerUI = containerUI;
    }

    #endregion

    #region public method

    public void SetCGData (List<DatingCGData> cgData)
    {
        cgDatas = cgData;
    }

    public void Display ()
    {
        List<CGItemEntity> entitys = new List<CGItemEntity> ();

        // cgDatas must be set through SetCGData before Display is called.
        foreach (DatingCGData data in cgDatas) {
            CGItemEntity entity = WrapCGToCGEntity (data);

            entitys.Add (entity);
        }

        containerUI.Display (entitys);
    }

    #endregion

    #region RULE method

    private CGItemEntity WrapCGToCGEntity (DatingCGData cgData)
    {
        PlayerDatingCGDAO playerCGDao = DAOFactory.GetProxyDAO (ProxyDAOType.DatingCG) as PlayerDatingCGDAO;
        ItemDAO itemDao = DAOFactory.GetDAO (DAOType.Item) as ItemDAO;
        DatingCGDAO datingCGDao = DAOFactory.GetDAO (DAOType.DatingCG) as DatingCGDAO;

        CGItemEntity entity = new CGItemEntity ();

        entity.cgID = cgData.dating_picture_id;

        // Owning the full CG takes priority, so its chips are not added.
        if (playerCGDao.HasCGByItemID (cgData.item_id)) {
            Item item = itemDao.FindItem (cgData.item_id);

            entity.items.Add (item);
        } else {
            List<ChipCGData> chips = datingCGDao.FindChipsByCGID (cgData.dating_picture_id);

            // An unowned CG with no owned chips yields an entity whose item list is empty.
            foreach (ChipCGData chip in chips) {
                if (playerCGDao.HasChip (chip.item_id)) {
                    Item item = itemDao.FindItem (chip.item_id);

                    entity.items.Add (item);
                }
            }
        }

        return entity;
    }

    #endregion

    public class CGItemEntity
    {
        public int cgID;

        public List<Item> items;

        public CGItemEntity ()
        {
            // The list is created here so callers can add to it without a null check.
            items = new List<Item> ();
        }
    }
}
