/*
 * Defines reward payloads for missions. A plain item and amount pair is the base unit. An outfit
 * mission result adds score, appraisal, love energy and rewards, and two subclasses add ranking or
 * intimacy fields. A selection result holds only a score and rewards. The subclasses build their
 * debug text by calling the base ToString first and appending their own lines, so the base block
 * always comes first.
 */
namespace Assets.Script.DataAccess
{
    /// <summary>
    /// 任務報酬
    /// </summary>
    public class Reward
    {
        public int itemID;
        public int amount;

        public Reward() { }
    }

    /// <summary>
    /// 造型任務報酬
    /// </summary>
    public class OutfitMissionReward
    {
        public int outfitRecordID;
        public int score;
        public int appraisal;
        public int loveEnergy;
        public Reward[] rewards;
        public OutfitMissionReward() { }

        public override string ToString()
        {
            string OutfitMissionReward = "OutfitMissionReward: \n";
            OutfitMissionReward += "outfitRecordID: " + outfitRecordID + "\n";
            OutfitMissionReward += "score: " + score + "\n";
            OutfitMissionReward += "loveEnergy: " + loveEnergy + "\n";
            OutfitMissionReward += "appraisal: " + appraisal + "\n";
            // An empty array skips the rewards line entirely; rewards itself must not be null
            // here.
            if (rewards.Length > 0)
            {
                OutfitMissionReward += "rewards: ";
                // Entries are appended with no separator, so rewards {1,2} and {3,4} print as Item
                // id:1 , amount:2Item id:3 , amount:4 followed by one newline.
                foreach (var b in rewards)
                {
                    OutfitMissionReward += "Item id:" + b.itemID + " , amount:" + b.amount;
                }
                OutfitMissionReward += "\n";

            }
            return OutfitMissionReward;

        }
    }

    /// <summary>
    /// 通常任務報酬
    /// </summary>
    public class NormalMissionReward : OutfitMissionReward
    {
        public int ranking;
        public int rank_amount;
        public bool rank_rise;
        public override string ToString()
        {
            string NormalMissionReward = base.ToString();
            NormalMissionReward += "ranking: " + ranking + "\n";
            NormalMissionReward += "rank_amount: " + rank_amount + "\n";
            NormalMissionReward += "rank_rise: " + rank_rise + "\n";
            return NormalMissionReward;
        }

    }

    /// <summary>
    /// 約會任務報酬
    /// </summary>
    public class DatingMissionReward : OutfitMissionReward
    {
        public int Intimacy_before;
        public int Intimacy_after;

        public override string ToString()
        {
            string DatingMissionReward = base.ToString();
            // Intimacy lines follow the base block, showing the value before and after.
            DatingMissionReward += "Intimacy_before: " + Intimacy_before + "\n";
            DatingMissionReward += "Intimacy_after: " + Intimacy_after + "\n";
            DatingMissionReward += "Appraisal: " + appraisal + "\n";
            return DatingMissionReward;
        }
    }

    /// <summary>
    /// 單項選擇任務報酬
    /// </summary>
    public class SelectionMissionReward
    {
        public int score;
        public Reward[] rewards;

        public SelectionMissionReward() { }

    }
}
