/// <summary>
/// A class for checking all asset bundle that needed in the TestRoom reletive scenes.
/// </summary>
public class CheckTestroom : AbstractCheckScene
{
    protected override void CreateCheckList()
    {
        base.CreateCheckList();
        AddCheckStrategy(new CheckMerchandiseStrategy());
        AddCheckStrategy(new CheckStoreStrategy());
    }
}
