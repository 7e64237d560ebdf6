using Assets.Script.DataAccess;

/// <summary>
/// A class for checking all asset bundle that needed in the TestRoom reletive scenes.
/// </summary>
public class CheckHomePageScene : AbstractCheckScene
{
    protected override void CreateCheckList()
    {
        base.CreateCheckList();
        AddCheckStrategy(new CheckNoticeStrategy());
        AddCheckStrategy(new CheckAudioStrategy());
        AddCheckStrategy(new CheckADStrategy());
    }
}
