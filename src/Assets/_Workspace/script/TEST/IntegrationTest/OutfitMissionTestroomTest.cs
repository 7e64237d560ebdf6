/*
 * Starts an outfit mission in the test room using a mission that sets only a title and a
 * description. missionCompleted is set when the service reports completion.
 */
using UnityEngine;
using Assets.Script.DataAccess;

namespace IntegrationTest
{
    public class OutfitMissionTestroomTest : MonoBehaviour
    {
        public bool missionCompleted;

        // Use this for initialization
        void Start()
        {
            OutfitMission mission = CreateMissionData();
            LoadOutfitMissionService loadMissionService = new LoadOutfitMissionService(mission, onMissionComplete);
            loadMissionService.LoadTestroomAndMissionController();
        }

        private OutfitMission CreateMissionData()
        {
            OutfitMission mission = new OutfitMission()
            {
                title = "發票中200慶祝會",
                description = "穿得好看一點。"
            };
            return mission;
        }

        private void onMissionComplete(OutfitMissionReward reward)
        {
            // The returned reward is ignored; only the fact of completion is recorded.
            missionCompleted = true;
        }
    }
}
