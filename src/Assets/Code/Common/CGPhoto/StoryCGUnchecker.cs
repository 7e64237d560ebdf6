/// <summary>
/// 相簿的新 CG 標記: 故事中擁有但還沒看過的 CG
/// </summary>
public class StoryCGUnchecker : UncheckNotifyBase
{
    public override int UncheckStatistic()
    {
        return new CGPhotoService().NewSum(PhotoController.StoryID);
    }
}
