/*
 * Turns a place's stored appraisal into a list of names: "Town" followed by a score name.
 * CountRankToLevel finds the rank entry whose MissionID matches the place, and returns an empty
 * list when none does.
 */
using System;
using System.Collections.Generic;
using PL;
using PL.Scene.Town;

namespace PL.Scene.VogueUI
{
		public class CountRankToLevelService
		{
				ThemeOutfitPlaceRankList RankList;

				public CountRankToLevelService (ThemeOutfitPlaceRankList list)
				{
						RankList = list;
				}
		
				public List<string> CountRankToLevel (ThemeOutfitPlace outfitplace)
				{
						ThemeOutfitPlaceRank SelectData = RankList.allData.Find (e => e.MissionID.Equals (outfitplace.MissionID));
						List<string> result = new List<string> ();
						if (SelectData == null) {
								return result;
						}
				
						result.Add ("Town");
						// Example: Appraisal 4 gives ["Town", "score_A"]; a value outside 1 to 5
						// gives just ["Town"].
						switch (SelectData.Appraisal) {
						case 5:
								result.Add ("score_S");
								break;
						case 4:
								result.Add ("score_A");
								break;
						case 3:
								result.Add ("score_B");
								break;
						case 2:
								result.Add ("score_C");
								break;
						case 1:
								result.Add ("score_F");
								break;
						}
						return result;
				}
		}
}
