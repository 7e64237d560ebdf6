/*
 * Checks the data access layer without a scene or server: cloth, cloth type, item and calendar
 * lookups over the static data, the fields an API request carries, and a player record saved as
 * JSON and loaded back. Each test starts from GameWorld.Fresh, so the static data is reloaded, the
 * DAOs are rebuilt and the data folder is new.
 */
using Assets.Script.DataAccess;
using Newtonsoft.Json.Linq;
using PL.Network;
using Xunit;

namespace Game.Tests;

public class DataLayerTests
{
    public DataLayerTests() { GameWorld.Fresh(); }

    [Fact]
    public void ClothIsFoundByIdAndByItemAndAMissingIdGivesNull()
    {
        var clothes = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        var cloth = clothes.SearchCloth(33);
        // Looking up the cloth's item id leads back to the same cloth, 33.
        Assert.Equal(33, clothes.SearchClothByItemID(cloth.itemID).clothID);
        // Unknown ids give null rather than throwing, for clothes and items alike.
        Assert.Null(clothes.SearchCloth(-1));
        Assert.Null(clothes.SearchClothByItemID(-1));
        Assert.Null(((ItemDAO)DAOFactory.GetDAO(DAOType.Item)).FindItem(-1));
    }

    [Fact]
    public void WearingAMainTypeGoesThroughTheClothsType()
    {
        var clothes = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        var hair = clothes.SearchCloth(241);
        var types = (ClothTypeDAO)DAOFactory.GetDAO(DAOType.ClothType);
        Assert.Equal((int)ClothMainData.hair, types.SearchClothType(hair.typeID).MainTypeId);
        // 241 is hair through its type's main type, so a list holding it counts as wearing hair.
        // The unknown -1 in the second list is passed over without error.
        Assert.True(clothes.HasWearingByType(ClothMainData.hair, new List<int> { 33, 241 }));
        Assert.False(clothes.HasWearingByType(ClothMainData.hair, new List<int> { 33, 42, -1 }));
    }

    [Fact]
    public void TheCalendarGivesAMonthsEventsInDateOrder()
    {
        var calendar = (CalendarDAO)DAOFactory.GetDAO(DAOType.Calendar);
        var december = calendar.FindMonthEventDataByMonth(12);
        Assert.NotEmpty(december);
        // December's events come sorted by date, and month 13 has none.
        Assert.Equal(december.OrderBy(e => e.date).Select(e => e.calendar_id), december.Select(e => e.calendar_id));
        Assert.Empty(calendar.FindMonthEventDataByMonth(13));
        Assert.Equal(december[0].calendar_id, calendar.FindEventByMission(december[0].mission_id).calendar_id);
        Assert.Null(calendar.FindEventByMission(-1));
    }

    [Fact]
    public void AnApiSendsTheRequestUserFields()
    {
        // The version fields come from static user data when the API builds its arguments, so they
        // are set first.
        UserRecordInfo.serverData.appVersion = 7;
        UserRecordInfo.serverData.staticVersion = 3;
        var api = new GetOutfitBoxAPI(new GetOutfitBoxAPI.Send { player_id = 12, deviceUID = "device-1" });
        var sent = JObject.Parse(api.sendArgs);
        Assert.Equal(12, (int)sent["player_id"]);
        Assert.Equal("device-1", (string)sent["deviceUID"]);
        Assert.Equal(7, (int)sent["app_version"]);
        Assert.Equal(3, (int)sent["static_version"]);
        Assert.Equal("get_myself_outfitbox", api.APIName);
    }

    [Fact]
    public void APlayerRecordIsSavedAndReadBack()
    {
        var file = Path.Combine(UnityEngine.Application.persistentDataPath, "player.json");
        var player = new PlayerData { Playerid = 5, PlayerName = "Mia", GameCoins = 300, eCurrency = 20 };
        JsonSave.SaveSerialize(player, file);
        var back = new JsonLoad<PlayerData>().LoadData(file);
        Assert.Equal(("Mia", 300, 20), (back.PlayerName, back.GameCoins, back.eCurrency));
        // A missing file yields a record with default fields, not null.
        Assert.Equal(0, new JsonLoad<PlayerData>().LoadData(file + ".missing").GameCoins);
    }
}
