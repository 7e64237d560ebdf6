/*
 * Recovers the dating mission at construction: it takes the mission from a DatingMissionEntity
 * left by RandomCreateDatingService and destroys that entity, or falls back to the first mission
 * in the DatingMission DAO.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;
using System;

public class SerchDatingEntityService
{
    public DatingOutfitMission DatingMission { get; set; }
    public int CharacterID { get; set; }

    public SerchDatingEntityService()
    {
        this.SearchData();
    }

    private void SearchData()
    {
        DatingMissionEntity entity = UnityEngine.Object.FindObjectOfType<DatingMissionEntity>();

        if (entity == null)
        {
            this.UseTempData();
            return;
        }

        this.DatingMission = entity.DatingMission;
        // Removed after use so the entity's mission is consumed once.
        UnityEngine.Object.Destroy(entity.gameObject);
       
    }

    private void UseTempData()
    {
        DatingMissionDAO datingMissionDAO = DAOFactory.GetDAO(DAOType.DatingMission) as DatingMissionDAO;
        this.DatingMission = datingMissionDAO.First();
        DAOFactory.DisposeDAO(DAOType.StoryOutfitMission);
    }
}
