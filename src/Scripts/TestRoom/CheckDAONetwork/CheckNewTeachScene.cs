/// <summary>
/// A class for checking all asset bundle that needed in the TestRoom reletive scenes.
/// </summary>
public class CheckNewTeachScene : AbstractCheckScene
{
    protected override void CreateCheckList()
    {
        base.CreateCheckList();
        AddCheckStrategy(new CheckAudioStrategy());
        AddCheckStrategy(new CheckTeachImageStrategy());
    }
}
