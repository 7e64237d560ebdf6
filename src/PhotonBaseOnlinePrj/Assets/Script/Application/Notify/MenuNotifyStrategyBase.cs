/// <summary>
/// Base for menu hint rules: subclasses decide in HintCheck and report through NotifyMenuHint to
/// the MenuNotifier given at construction.
/// </summary>
public abstract class MenuNotifyStrategyBase
{
    private MenuNotifier menuNotifyer;

    public abstract void HintCheck();

    public MenuNotifyStrategyBase(MenuNotifier menuNotifyer)
    {
        this.menuNotifyer = menuNotifyer;
    }

    ~MenuNotifyStrategyBase()
    {
        this.menuNotifyer = null;
    }

    protected void NotifyMenuHint(MenuNotifier.MenuType menuType, bool enable)
    {
        this.menuNotifyer.SetNotify(menuType, enable);
    }

}
