/*
 * Keeps the outfit mission table, loaded from "outfitmission", and supports lookup by mission id
 * or type, plus add and remove. Missions are unique by missionID. Has, and therefore Add, compares
 * only that field.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.Script.DataAccess
{
	public class OutfitMissionDAO : IDAO
	{
		public OutfitMissionList outfitMissionList;

		public OutfitMissionDAO()
		{
			this.outfitMissionList = new OutfitMissionList();
		}

		public void LoadData()
		{
			var localData = DAOStaticService.Get<OutfitMissionList>("outfitmission");

			// A null load keeps the list already held, which is the empty one from the constructor
			// on a first load.
			if (localData == null)
			{
				return;
			}

			this.outfitMissionList = localData;

		}

		public bool Has(OutfitMission mission)
		{
			return !(this.outfitMissionList.allData.FindIndex(e => e.missionID == mission.missionID) == -1);
		}

		public bool Has(int missionID)
		{
			return !(this.outfitMissionList.allData.FindIndex(e => e.missionID == missionID) == -1);
		}

		public void Add(OutfitMission mission)
		{
			// A mission whose missionID is already present is ignored, even if its other fields
			// differ.
			if (this.Has(mission))
			{
				return;
			}

			this.outfitMissionList.allData.Add(mission);
		}

		public void Remove(OutfitMission mission)
		{
			this.outfitMissionList.allData.Remove(mission);
		}
		public void Remove(int missionID)
		{
			// When no mission matches, Find returns null and Remove only searches for a null
			// entry.
			this.outfitMissionList.allData.Remove(this.Find(missionID));
		}

		public OutfitMission Find(int missionID)
		{
			var source = this.outfitMissionList.allData.Find(e => e.missionID == missionID);

			return source;
		}

		public List<OutfitMission> FindMissionByType(OutfitMissionType type)
		{
			var source = this.outfitMissionList.allData.FindAll(e => e.type.Equals(type));
			if (source.Count == 0)
			{
				return new List<OutfitMission>();
			}

			return source;
		}
	}
}
