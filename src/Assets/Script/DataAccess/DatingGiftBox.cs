/*
 * Wraps the reward array of a dating gift box and joins each reward's text into one string.
 */
namespace Assets.Script.DataAccess
{
    /// <summary>
    /// DatingGiftBox
    /// </summary>
    public class DatingGiftBox
    {
        public Reward[] rewards;

        public DatingGiftBox() { }

        public override string ToString()
        {
            string DatingGiftBoxdata = string.Empty;
            // rewards has no default, so it must be assigned before this loop runs.
            foreach (Reward data in rewards)
            {
                DatingGiftBoxdata += data.ToString();
            }
            return DatingGiftBoxdata;
        }
    }
}
