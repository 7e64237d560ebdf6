/*
 * Exercises the proxy DAOs and API services against the in-process server, covering full loading,
 * timeout with retry, calls that change the world, error-code dialogs and forced logout. The
 * constructor resets the world with GameWorld.Fresh and each test signs in itself. Load requests a
 * DAO's main data and waits for it, and DialogAfter runs a request and returns the dialog it
 * opens.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests;

public class NetworkTests
{
    public NetworkTests() { GameWorld.Fresh(); }

    [Fact]
    public void EveryProxyDaoLoadsFromTheServer()
    {
        GameWorld.SignIn();
        var failed = new List<string>();
        // Every ProxyDAOType value is tried; a null DAO is skipped, and failures are collected so
        // one assertion names all the types that did not finish.
        foreach (ProxyDAOType type in Enum.GetValues(typeof(ProxyDAOType)))
        {
            var dao = DAOFactory.GetProxyDAO(type);
            if (dao == null) continue;
            bool done = false;
            dao.RequestMainData(d => done = true);
            if (!HostLoop.RunUntil(() => done, 100)) failed.Add(type.ToString());
        }
        Assert.Empty(failed);
    }

    [Fact]
    public void ATimeOutShowsTheRetryDialogAndItsOkSendsTheRequestAgain()
    {
        var player = GameWorld.SignIn();
        // The next get_player_data times out, so the retry dialog shows up within 700 frames and
        // the callback has not yet run.
        GameWorld.Server.TimeOutNext("get_player_data");
        var dao = (PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData);
        bool done = false;
        dao.RequestMainData(d => done = true);
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 700));
        Assert.False(done);
        var dialog = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal("NETDialog(Clone)", dialog.name);
        // The dialog's OK sends the request again, and the retried request ends with the service
        // object removed.
        dialog.OnButtonClick();
        Assert.True(HostLoop.RunUntil(() => done, 100));
        Assert.Equal(player.GameCoins, dao.PlayerData.GameCoins);
        HostLoop.Frame();
        Assert.Null(GameObject.Find("ServerServiceObj"));
    }

    // The request that finishes meanwhile takes the service object with it; the retry makes a new one.
    [Fact]
    public void ARetryAfterAnotherRequestHasFinishedSendsTheRequestAgain()
    {
        GameWorld.SignIn();
        GameWorld.Server.TimeOutNext("get_player_data");
        bool done = false;
        DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(d => done = true);
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 700));
        // While the retry dialog is open, another DAO load finishes and removes ServerServiceObj
        // before the retry is clicked.
        Load<HavingClothDAO>(ProxyDAOType.HavingCloth);
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("ServerServiceObj") == null, 10));
        Object.FindObjectOfType<BaseDialog>().OnButtonClick();
        Assert.True(HostLoop.RunUntil(() => done, 100));
    }

    static T Load<T>(ProxyDAOType type) where T : ProxyDAOBase
    {
        bool done = false;
        DAOFactory.GetProxyDAO(type).RequestMainData(d => done = true);
        Assert.True(HostLoop.RunUntil(() => done, 100));
        // The returned object is fetched from the factory again after the load, cast to the
        // caller's type.
        return (T)DAOFactory.GetProxyDAO(type);
    }

    [Fact]
    public void AMutatingCallChangesTheServersWorldAndTheDao()
    {
        var player = GameWorld.SignIn();
        var clothes = Load<HavingClothDAO>(ProxyDAOType.HavingCloth);
        Assert.False(clothes.IsHavingCloth(62));
        bool added = false;
        // AddCloth must update both the DAO's cache and the server's record of owned clothes.
        clothes.AddCloth(62, () => added = true);
        Assert.True(HostLoop.RunUntil(() => added, 100));
        Assert.True(clothes.IsHavingCloth(62));
        Assert.Contains(62, GameWorld.Server.World.Clothes(player));

        int coins = player.GameCoins;
        bool bought = false;
        // Ticket 81 costs 100 coins, and the server's coins match a freshly loaded player DAO
        // afterwards.
        CalendarAPIService.BuyMissionTickeAPI(81, () => bought = true);
        Assert.True(HostLoop.RunUntil(() => bought, 100));
        Assert.Equal(coins - 100, player.GameCoins);
        Assert.Equal(player.GameCoins, Load<PlayerDataDAO>(ProxyDAOType.PlayerData).PlayerData.GameCoins);
    }

    static BaseDialog DialogAfter(Action request)
    {
        request();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        return Object.FindObjectOfType<BaseDialog>();
    }

    [Fact]
    public void AnErrorCodeShowsTheDialogOfItsType()
    {
        var player = GameWorld.SignIn();
        // At 50 coins the purchase fails with the not-enough-coins dialog, the callback never runs
        // and the coins stay at 50.
        player.GameCoins = 50;
        bool bought = false;
        var shortDialog = DialogAfter(() => CalendarAPIService.BuyMissionTickeAPI(81, () => bought = true));
        Assert.Equal(("金幣不足", "請先取得更多金幣"), (shortDialog.contentText.text, shortDialog.tipText.text));
        Assert.False(bought);
        Assert.Equal(50, player.GameCoins);
        shortDialog.OnButtonClick();
        HostLoop.Frame();

        // A known error code shows its mapped text with the code appended.
        GameWorld.Server.FailNext("game_buy_item", "ERROR_SYSTEM_901");
        var errorDialog = DialogAfter(() => CalendarAPIService.BuyMissionTickeAPI(81, null));
        Assert.Equal("系統錯誤\n <ERROR_SYSTEM_901>", errorDialog.contentText.text);
        errorDialog.OnButtonClick();
        HostLoop.Frame();

        // A code with no mapping falls back to the not-found text that names the code.
        GameWorld.Server.FailNext("game_buy_item", "ERROR_NO_SUCH_CODE");
        var unknown = DialogAfter(() => CalendarAPIService.BuyMissionTickeAPI(81, null));
        Assert.Equal("ErrorCode Not Found :ERROR_NO_SUCH_CODE", unknown.contentText.text);
    }

    [Fact]
    public void AForcedLogoutClearsThePlayersFilesAndGoesBackToLogin()
    {
        var data = UnityEngine.Application.persistentDataPath;
        GameWorld.SignIn();
        Load<PlayerDataDAO>(ProxyDAOType.PlayerData);
        // A file is written into the data directory so the logout is seen to clear it.
        File.WriteAllText(Path.Combine(data, "record.json"), "{}");
        // Error 902 forces a logout; clicking the dialog empties the data directory and loads
        // Login.
        GameWorld.Server.FailNext("get_player_data", "ERROR_SYSTEM_902");
        var dialog = DialogAfter(() => DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(null));
        Assert.Equal("帳號已在其他裝置登入，請重新登入", dialog.contentText.text);
        dialog.OnButtonClick();
        HostLoop.Frames(2);
        Assert.Empty(Directory.GetFiles(data));
        Assert.Equal("Login", UnityEngine.Application.loadedLevelName);
    }
}
