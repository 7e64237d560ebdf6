/*
 * Toggles the player's notification preference on the server. A click sends the flipped value,
 * reloads the player-data proxy DAO when the request returns, and then sets the button image from
 * the reloaded agreeNotification flag instead of the local status.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class SettingNotificationController : MonoBehaviour
{
    private bool status;

    public UISprite imageOn;
    public UISprite imageOff;
    public UIButton button;

    public void Init(bool status)
    {
        if (status)
        {
            SetImageBackground(imageOn);
        }
        else
        {
            SetImageBackground(imageOff);
        }
        this.status = status;
    }

    public void OnClickSwitch()
    {
        // The local status flips before the request, but the image changes only after the server
        // round trip and reload, so it shows the value the server stored.
        status = !status;
        int _status = status ? 1 : 0;
        RequestSettingService service = new RequestSettingService();
        service.RequestNotification(_status, delegate()
        {
            ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, delegate()
            {
                PlayerDataDAO playerDAO = (PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData);
                if (playerDAO.PlayerData.agreeNotification)
                {
                    SetImageBackground(imageOn);
                }
                else
                {
                    SetImageBackground(imageOff);
                }
            });
        });
    }

    private void SetImageBackground(UISprite sprite)
    {
        button.normalSprite = sprite.spriteName;
    }

}
