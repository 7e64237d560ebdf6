/*
 * Plays the gift box award animation with fixed rewards and sets playCompleted when the loader
 * reports completion. The loader is found as an AbstractAwardLoader on the assigned object. It is
 * given the rewards before it is started, so the animation has its data when it begins.
 */
using UnityEngine;
using Assets.Script.DataAccess;

namespace IntegrationTest
{
    public class GiftBoxWardTest : MonoBehaviour
    {
        public Transform uiRoot;
        public AwardGiftBoxLoader giftboxLoader;
        public bool playCompleted;

        private void Start()
        {
            OutfitMissionReward reward = GetFakeReward();
            AbstractAwardLoader outfitMissionAwardLoader = giftboxLoader.GetComponent<AbstractAwardLoader>();
            outfitMissionAwardLoader.SetRewardData(reward.rewards);
            outfitMissionAwardLoader.StartRewardAnimation(OnRewardPlayComplete);
        }

        private void OnRewardPlayComplete()
        {
            playCompleted = true;
        }

        private OutfitMissionReward GetFakeReward()
        {
            NormalMissionReward reward = new NormalMissionReward();
            reward.outfitRecordID = 0;
            reward.score = 3;
            reward.ranking = 100;
            // Builds three reward entries with item IDs 99, 100 and 2. Only this array reaches the
            // loader; the score, ranking and record ID do not.
            reward.rewards = new[] {
                new Reward(){ itemID = 99, amount = 2 },
                new Reward(){ itemID = 100, amount = 100 },
                new Reward(){ itemID = 2, amount = 1 }
            };
            return reward;
        }
    }

}
