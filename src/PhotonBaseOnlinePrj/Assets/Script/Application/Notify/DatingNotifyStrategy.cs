/*
 * Menu hint rule that lights the City hint once the player's love energy reaches the maximum.
 */
using Assets.Script.Application.Controller;

public class DatingNotifyStrategy : MenuNotifyStrategyBase
{
    public DatingNotifyStrategy(MenuNotifier menuNotifyer) : base(menuNotifyer)
    {
        
    }

    public override void HintCheck()
    {
        PlayerDataDAO playerDataDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        int energyCurrent = playerDataDAO.PlayerData.loveEnergy;
        int energyMax = LoveEnergyController.MaxEnergy;

        // Reaching the cap shows the hint: 5 of 5 shows it, 4 of 5 hides it.
        bool enableHint = energyCurrent >= energyMax;

        this.NotifyMenuHint(MenuNotifier.MenuType.City, enableHint);
    }
}
