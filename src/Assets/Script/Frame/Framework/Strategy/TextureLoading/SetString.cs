/// <summary>
/// Dialog strategy that writes a fixed string into a UILabel when displayed.
/// </summary>
public class SetString : IDialogStategy 
{
    private UILabel Title ;
    private string Text ;

    public SetString(UILabel content, string text)
    {
        this.Title = content ;
        this.Text = text ;
    }

    public void DispalyUI()
    {
        Title.text = Text ;
    }
}
