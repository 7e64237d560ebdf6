/*
 * Asks the server to add another player's outfit to the current user's collection, either whole or
 * by a chosen list of cloth ids. Both methods send the user's player id and device UID with the
 * target id. On a successful reply they show a dialog built from message patterns 157 and 159, and
 * the caller's finished callback is handed to that dialog instead of being called directly.
 */
using PL;
using PL.Network;
using System;
using System.Collections.Generic;

public class RequestVisitService
{
    public void RequestCollectOutfitBox(int targetPlayer,Action finished)
    {
        AddCollectionAPI api = new AddCollectionAPI(new AddCollectionAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            target_player_id = targetPlayer
        });

        api.onSuccess = data =>
        {
            // A reply with success false shows no dialog, so finished runs only for successful
            // replies.
            if (data.success)
            {
                StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;

                string title = dao.FindMessagePattern(157);
                string body = dao.FindMessagePattern(159);

                BaseDialogFactory factory = new BaseDialogFactory(title, body, () =>
                {
                    if (finished != null)
                        finished();
                });

                factory.CreateDialog();
            }

        };

        APINetworkService.RequestProcedual(api);
    }
    /// <summary>
    /// Same flow as RequestCollectOutfitBox, with the selected cloth ids sent as cloth_id.
    /// </summary>
    public void RequestCollectOutfitBoxByClotheData(int targetPlayer,List<int> cloth, Action finished)
    {
        AddCollectionByClothAPI api = new AddCollectionByClothAPI(new AddCollectionByClothAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            target_player_id = targetPlayer,
            cloth_id = cloth
        });

        api.onSuccess = data =>
        {
            if (data.success)
            {
                StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;

                string title = dao.FindMessagePattern(157);
                string body = dao.FindMessagePattern(159);

                BaseDialogFactory factory = new BaseDialogFactory(title, body, () =>
                {
                    if (finished != null)
                        finished();
                });

                factory.CreateDialog();
            }

        };

        APINetworkService.RequestProcedual(api);
    }
}
