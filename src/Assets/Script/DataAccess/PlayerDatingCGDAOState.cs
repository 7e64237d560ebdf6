/*
 * Base for the dating CG DAO's states: holds the fetched PlayerDatingCGList and answers ownership
 * questions against it, while GetCGListByCharacter joins the static DatingCG data with this list
 * to give a character's owned CGs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess
{
    public abstract class PlayerDatingCGDAOState
    {
        protected PlayerDatingCGList cgList;

        protected PlayerDatingCGDAO cgDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

        public PlayerDatingCGDAOState(PlayerDatingCGDAO cgDAO)
        {
            this.cgDAO = cgDAO;
        }

        public void SetData(PlayerDatingCGList list)
        {
            this.cgList = list;
        }

        public PlayerDatingCGList GetPlayerDatingCGList()
        {
            return this.cgList;
        }

        /// <summary>
        /// Appends a chip locally, without contacting the server or checking for duplicates; unlike
        /// the Has checks it needs a loaded list, since a null cgList throws here.
        /// </summary>
        public void Add(int itemID)
        {
            this.cgList.chipList.Add(new PlayerDatingCGChip
            {
                item_id = itemID
            });
        }

        public DatingCGList GetCGListByCharacter(int characterID)
        {
            DatingCGDAO datingCGDAO = DAOFactory.GetDAO(DAOType.DatingCG) as DatingCGDAO;
            List<DatingCGData> datingCGDataList = datingCGDAO.FindDateCGDataByRole(characterID);

            DatingCGList list = new DatingCGList();
            // Example: if the character has entries for items 5 and 6 and only item 5 is in the
            // owned CG list, the result holds one entry, fetched again by its dating_picture_id;
            // entries whose lookup returns null are skipped.
            foreach (var data in datingCGDataList)
            {
                if (this.HasCGByItemID(data.item_id))
                {
                    DatingCGData findData = datingCGDAO.FindDateCGData(data.dating_picture_id);
                    if (findData != null)
                    {
                        list.allData.Add(findData);
                    }
                }
            }

            return list;
        }

        public bool HasCGByItemID(int itemID)
        {
            if (this.cgList == null)
            {
                return false; 
            }

            // Matches item_id against the owned CG list, not the chip list; HasChip below does the
            // same on chipList.
            var data = this.cgList.cgList.Find(e => { return e.item_id == itemID; });
            return data != null ? true : false; 
        }

        public bool HasChip(int itemID)
        {
            if (this.cgList == null)
            {
                return false;
            }

            var data = this.cgList.chipList.Find(e => { return e.item_id == itemID; });
            return data != null ? true : false;
        }
    }
}
