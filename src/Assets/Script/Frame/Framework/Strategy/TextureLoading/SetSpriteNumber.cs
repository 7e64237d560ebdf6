/// <summary>
/// Dialog strategy that initializes a SpriteNumber with a number fixed at construction.
/// </summary>
public class SetSpriteNumber : IDialogStategy
{
    private SpriteNumber spriteNumber ;
    private int number ;

    public SetSpriteNumber(SpriteNumber spriteNumber, int number)
    {
        this.spriteNumber = spriteNumber;
        this.number = number;
    }

    public void DispalyUI()
    {
        spriteNumber.Init(number) ;
    }
}
