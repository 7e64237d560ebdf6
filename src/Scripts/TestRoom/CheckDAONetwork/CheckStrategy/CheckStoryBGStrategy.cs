/*
 * Registers the bundles the next story talk needs. These are the background sprite of every talk
 * content staged in AssetBundleCheckVersion.NextTalkContentList, plus the preview content and
 * ending image of the outfit mission for NextTalkID.
 */
using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about Background.
/// </summary>
public class CheckStoryBGStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        if (AssetBundleCheckVersion.NextTalkContentList != null)
        {
            foreach (TalkContent content in AssetBundleCheckVersion.NextTalkContentList.allData)
            {
                assetBundleChecker.AddAssetBundleName(content.BackgroundSprite);
            }
            // The staged list is cleared after use, so a later run adds nothing until a new list
            // is staged.
            AssetBundleCheckVersion.NextTalkContentList = null;
            StoryOutfitMissionDAO dao = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
            StoryOutfitMission missionData = dao.FindOutfitMissionByTalkID(AssetBundleCheckVersion.NextTalkID);
            assetBundleChecker.AddAssetBundleName(missionData.PreviewContent);
            assetBundleChecker.AddAssetBundleName(missionData.EndingImage);
        }
    }
}
