/// <summary>
/// Dialog strategy that assigns a sprite name, fixed at construction, to a UISprite when displayed.
/// </summary>
public class SetSprite : IDialogStategy
{
    private UISprite spriteIcon ;
    private string spriteName ;

    public SetSprite(UISprite icon, string sprite)
    {
        spriteIcon = icon ;
        spriteName = sprite ;
    }

    ~SetSprite()
    {
        spriteIcon = null;
    }

    public void DispalyUI()
    {
        spriteIcon.spriteName = spriteName ;
    }
}
