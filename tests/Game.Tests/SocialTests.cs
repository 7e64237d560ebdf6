/*
 * Exercises mail, friend invitations and their limits, carte gifts and visits, invites by random
 * pick or code, the outfit box, and likes on mission records against the game server's World.
 * Tests add mails, friends or records under the World lock, enter HomePage through Touch.Enter,
 * tap UI objects by path, and check both the labels and the server-side player. Helpers treat a
 * button as live when its BoxCollider is enabled, pick shown grid children by index, and read and
 * close a BaseDialog.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// Mail, friends, visits and outfit boxes, from the home page's top panel as a signed-in player reaches it through the
// LoadingPage: her gift mail of 500 coins, an invitation of 小雪, her friend 小美, 小安's outfit in her outfit box.
public class SocialTests : IDisposable
{
    readonly GameServer.Player player;
    /// <summary>
    /// The seeds are players looked up in this world by device id.
    /// </summary>
    readonly GameServer.World world = GameWorld.Server.World;

    public SocialTests()
    {
        player = GameWorld.SignedIn();
    }

    /// <summary>
    /// If a test left Facebook logged in, it is logged out here.
    /// </summary>
    public void Dispose()
    {
        ReturnStacker.Clear();
        if (FB.IsLoggedIn) FB.Logout();
    }

    /// <summary>
    /// The tests use seed 1 as 小美, 2 as 小雪, 3 as 小安 and 4 as 小晴.
    /// </summary>
    GameServer.Player Seed(int i) { return world.FindByDevice("seed-" + i); }

    void Enter() { Touch.Enter("HomePage"); }

    static bool On(string path) { return On(GameObject.Find(path).transform); }

    /// <summary>
    /// Disabled buttons are detected by their BoxCollider being turned off.
    /// </summary>
    static bool On(Transform t) { return t.GetComponent<BoxCollider>().enabled; }

    // The i-th item listed in a grid.
    static Transform Item(string grid, int i)
    {
        // Inactive children are skipped, so i counts only shown items, in child order.
        return GameObject.Find(grid).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ElementAt(i);
    }

    // The dialog's two lines, closed after reading.
    static string Dialog()
    {
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        var dialog = Object.FindObjectOfType<BaseDialog>();
        string text = dialog.contentText.text + "/" + dialog.tipText.text;
        // Closing the dialog lets the next wait find a new one; two frames pass so it can go.
        dialog.OnButtonClick();
        HostLoop.Frames(2);
        return text;
    }

    /// <summary>
    /// Grid paths for the mail list and for the friend cartes.
    /// </summary>
    const string Mails = "Mail(Clone)/ScrollView/Grid";
    const string Cartes = "Community(Clone)/CommunityPage/ScrollView/Grid";

    [Fact]
    public void AGiftMailIsListedAndReceivedIntoTheCoinsWithItsDialog()
    {
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Mail");
        // The mail page opens on the gift mail's row.
        Assert.Equal("金幣", Text(Mails + "/AttachmentMail(Clone)/Name"));
        Assert.Equal("金幣 x 500", Text(Mails + "/AttachmentMail(Clone)/Detail"));
        Assert.Equal("來源：系統", Text(Mails + "/AttachmentMail(Clone)/SenderName"));

        // ClickItem receives the mail: 1000 + 500 = 1500 coins on the server and on the home page,
        // and the row leaves the list.
        GameObject.Find(Mails + "/AttachmentMail(Clone)").SendMessage("ClickItem");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<ReceiveMailDialog>() != null, 100));
        var dialog = Object.FindObjectOfType<ReceiveMailDialog>();
        Assert.Equal("金幣", dialog.itemName.text);
        // itemCount shows the number with one sprite per digit; joined together they read 500.
        Assert.Equal("500", string.Concat(dialog.itemCount.GetComponentsInChildren<UISprite>().Select(s => s.spriteName)));
        Assert.Equal("mail_001", dialog.itemSprite.spriteName);
        Assert.Equal(1500, player.GameCoins);
        Assert.Equal("1500", Text("UIRoot/HomePage/HomePageUI/playerCoin"));
        Assert.Null(GameObject.Find(Mails + "/AttachmentMail(Clone)"));

        Tap("ReceiveMailSuccessDialog(Clone)/Button");
        Assert.Null(GameObject.Find("ReceiveMailSuccessDialog(Clone)"));
        // Going home closes the mail page.
        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        Assert.Null(GameObject.Find("Mail(Clone)"));
    }

    [Fact]
    public void AFriendsMailShowsItsSenderAndAllMailsAreReceivedInOneDialog()
    {
        // Seed 1 sends item 97 three times, dated one hour ahead, and this mail is expected first
        // in the list.
        lock (world) player.Mails.Add(new GameServer.Mail { Id = world.NextId(), SenderId = Seed(1).Id, ItemId = 97, Number = 3, TemplateType = 7, Title = "小禮物", Time = world.Now.AddHours(1) });
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Mail");
        Transform mail = Item(Mails, 0);
        Assert.Equal(("小禮物", "鑽石 x 3", "來源：小美"), (mail.Find("Name").GetComponent<UILabel>().text,
            mail.Find("Detail").GetComponent<UILabel>().text, mail.Find("SenderName").GetComponent<UILabel>().text));
        Assert.Equal("mail_002", mail.Find("textureIcon").GetComponent<UISprite>().spriteName);
        Tap("Mail(Clone)/AllReceive");
        // AllReceive takes both mails, 500 coins and 3 diamonds (10 + 3 = 13), then turns itself
        // off.
        Assert.Equal("已領取 2 封郵件的禮物/", Dialog());
        Assert.Equal((1500, 13), (player.GameCoins, player.eCurrency));
        Assert.False(On("Mail(Clone)/AllReceive"));
    }

    [Fact]
    public void AnInvitationAcceptedMakesFriendsAndOneRefusedIsGone()
    {
        // Seed 4's invitation is an hour old and is listed after 小雪's.
        lock (world) player.Mails.Add(new GameServer.Mail { Id = world.NextId(), SenderId = Seed(4).Id, FriendInvite = true, Time = world.Now.AddHours(-1) });
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Mail");
        Tap("Mail(Clone)/Tabs/JoinFriend");
        Assert.Equal("小雪", Item(Mails, 0).Find("Name").GetComponent<UILabel>().text);
        Assert.Equal("小晴", Item(Mails, 1).Find("Name").GetComponent<UILabel>().text);

        // Accepting 小雪 (seed 2) makes them friends; Cancel on the item that is then first, 小晴,
        // removes the invitation without making friends and leaves the grid empty.
        Tap(Item(Mails, 0).Find("Accept"));
        Assert.Equal("加入好友/已成為好友", Dialog());
        Assert.True(player.Friends.ContainsKey(Seed(2).Id));

        Tap(Item(Mails, 0).Find("Cancel"));
        Assert.Equal(0, GameObject.Find(Mails).transform.childCount);
        Assert.DoesNotContain(player.Mails, m => m.FriendInvite);
        Assert.False(player.Friends.ContainsKey(Seed(4).Id));
    }

    [Fact]
    public void AnInvitationOfAFriendOrOfAPlayerWithThirtyFriendsFails()
    {
        lock (world)
        {
            GameServer.Player full = world.CreatePlayer(Guid.NewGuid().ToString("N"), "滿滿");
            // Thirty friend entries with ids −1 to −30 bring this player to 30 friends.
            for (int i = 1; i <= 30; i++) full.Friends[-i] = world.Now;
            player.Mails.Add(new GameServer.Mail { Id = world.NextId(), SenderId = Seed(1).Id, FriendInvite = true, Time = world.Now.AddHours(1) });
            player.Mails.Add(new GameServer.Mail { Id = world.NextId(), SenderId = full.Id, FriendInvite = true, Time = world.Now.AddHours(2) });
        }
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Mail");
        Tap("Mail(Clone)/Tabs/JoinFriend");
        // The full player's invitation is listed first and fails; seed 1 is already a friend, so
        // that invitation fails next, and she still has only one friend.
        Tap(Item(Mails, 0).Find("Accept"));
        Assert.Equal("加入好友失敗/對方的好友已滿", Dialog());
        Tap(Item(Mails, 0).Find("Accept"));
        Assert.Equal("加入好友失敗/已經是好友了", Dialog());
        Assert.Single(player.Friends);
    }

    [Fact]
    public void TheFriendsTabListsCartesWithPhotosToGiftVisitAndDelete()
    {
        GameServer.Player friend = Seed(1);
        int points = friend.SocialPoints;
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        // The label counts friends against 30; 小美 is the only one.
        Assert.Equal("1/30", Text("Community(Clone)/friendsUILabel"));
        Assert.Equal("小美", Text(Cartes + "/FriendsCarte(Clone)/nameLabel"));
        // The photo arrives later, so up to 100 frames are waited for its texture.
        Assert.True(HostLoop.RunUntil(() => GameObject.Find(Cartes + "/FriendsCarte(Clone)/photoLoader").GetComponent<UITexture>().mainTexture != null, 100));

        Tap(Cartes + "/FriendsCarte(Clone)/friendButtonStatus/Gift");
        // A gift adds one social point to the friend and turns the gift button off.
        Assert.Equal(points + 1, friend.SocialPoints);
        Assert.False(On(Cartes + "/FriendsCarte(Clone)/friendButtonStatus/Gift"));

        Tap(Cartes + "/FriendsCarte(Clone)/friendButtonStatus/Visit");
        Assert.Equal("小美", Text("VisitPage(Clone)/PlayerInfor/playerName"));
        // Invite is off on a friend's visit page; Loveit copies the friend's dressing into one of
        // her outfit boxes and then turns off.
        Assert.False(On("VisitPage(Clone)/Invite"));
        Tap("VisitPage(Clone)/Loveit");
        Assert.Equal("參觀成功/已完成", Dialog());
        Assert.Contains(player.OutfitBoxes, b => b.TargetId == friend.Id && b.Clothes.SequenceEqual(friend.Dressing));
        Assert.False(On("VisitPage(Clone)/Loveit"));
        Tap("VisitPage(Clone)/Back");

        // The deletion is confirmed by the count falling to 0/30 within 100 frames.
        Tap(Cartes + "/FriendsCarte(Clone)/friendButtonStatus/Delete");
        Assert.True(HostLoop.RunUntil(() => Text("Community(Clone)/friendsUILabel") == "0/30", 100));
        Assert.Empty(player.Friends);
        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        Assert.Null(GameObject.Find("Community(Clone)"));
    }

    [Fact]
    public void AFriendIsGivenOnePointADayAndFivePointsADayInAll()
    {
        // Five new friends plus 小美 make six cartes.
        lock (world)
            for (int i = 0; i < 5; i++) world.MakeFriends(player, world.CreatePlayer(Guid.NewGuid().ToString("N"), "朋友" + i));
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        // After one gift, reopening the page shows that carte's gift off and the other five on.
        Tap(Item(Cartes, 0).Find("friendButtonStatus/Gift"));
        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        Assert.Equal(new[] { false, true, true, true, true, true },
            Enumerable.Range(0, 6).Select(i => On(Item(Cartes, i).Find("friendButtonStatus/Gift"))));

        // Four more gifts make five for the day, after which all six buttons are off, including
        // the one never gifted, and SendFriendStory counts 5.
        for (int i = 1; i < 5; i++) Tap(Item(Cartes, i).Find("friendButtonStatus/Gift"));
        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        Assert.All(Enumerable.Range(0, 6), i => Assert.False(On(Item(Cartes, i).Find("friendButtonStatus/Gift"))));
        Assert.Equal(5, player.SendFriendStory);
    }

    [Fact]
    public void ARandomPlayerOrOneFoundByCodeIsInvitedOnce()
    {
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        Tap("Community(Clone)/Tabs/Random");
        Transform carte = Item(Cartes, 0);
        // The random tab shows invite buttons, with 小雪 first; inviting her sends one mail to seed
        // 2 and turns the button off.
        Assert.True(carte.Find("randomBUttonStatus").gameObject.activeSelf);
        Assert.Equal("小雪", carte.Find("nameLabel").GetComponent<UILabel>().text);
        Tap(carte.Find("randomBUttonStatus/Invite"));
        Assert.Single(Seed(2).Mails, m => m.FriendInvite && m.SenderId == player.Id);
        Assert.False(On(carte.Find("randomBUttonStatus/Invite")));

        Tap("Community(Clone)/Tabs/Find");
        Assert.Equal("我的邀請碼：" + player.InviteId, Text("Community(Clone)/FindPage/inviteLabel"));
        // Seed 4's code is searched twice, yet only one invitation may reach her.
        foreach (int code in new[] { Seed(4).InviteId, Seed(4).InviteId })
        {
            GameObject.Find("Community(Clone)/FindPage/findPlayIDInput").GetComponent<UIInput>().value = code.ToString();
            Tap("Community(Clone)/FindPage/Search");
        }
        Assert.Single(Seed(4).Mails, m => m.FriendInvite && m.SenderId == player.Id);

        // Code 999 matches no player, and a dialog says so.
        GameObject.Find("Community(Clone)/FindPage/findPlayIDInput").GetComponent<UIInput>().value = "999";
        Tap("Community(Clone)/FindPage/Search");
        Assert.Equal("找不到玩家/請確認輸入的邀請碼", Dialog());
    }

    [Fact]
    public void AFacebookInvitationGivesFiveDiamonds()
    {
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/Social");
        Tap("Community(Clone)/Tabs/Find");
        Tap("Community(Clone)/FindPage/FBInvite");
        // The Facebook invite raises her diamonds by five to 15, seen on the server within 100
        // frames.
        Assert.True(HostLoop.RunUntil(() => player.eCurrency == 15, 100));
    }

    [Fact]
    public void TheOutfitBoxOpensHerOwnOutfitsToDeleteAndOthersToVisit()
    {
        // This box targets the player herself and holds her current dressing.
        lock (world) player.OutfitBoxes.Add(new GameServer.OutfitBox { Id = world.NextId(), TargetId = player.Id, ThemeId = 1, Clothes = player.Dressing.ToList(), Time = world.Now });
        Enter();
        Tap("UIRoot/HomePage/CharacterPanel/OutfitBox");
        string boxes = "OutfitBox(Clone)/ViewRoot/CreateRoot/";
        // Her own box opens a visit page with Delete and no Loveit.
        Tap(boxes + "MyOutfitBoxPrefab(Clone)0");
        Assert.Null(GameObject.Find("VisitPage(Clone)/Loveit"));
        Tap("VisitPage(Clone)/Delete");
        var confirm = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal("確定要刪除這套穿搭嗎？", confirm.contentText.text);
        // OnRightClick confirms, and 30 frames pass before the result dialog is read.
        confirm.OnRightClick();
        HostLoop.Frames(30);
        Assert.Equal("刪除成功/", Dialog());
        Assert.DoesNotContain(player.OutfitBoxes, b => b.TargetId == player.Id);
        Assert.Null(GameObject.Find("VisitPage(Clone)"));
        Assert.NotNull(GameObject.Find("OutfitBox(Clone)/MyOutfitBoxEmpty"));

        // The Others tab lists 小安's box; its visit page invites 小安 once, mailing seed 3, and turns
        // Invite off.
        Tap("OutfitBox(Clone)/Tabs/Others");
        Assert.Equal("小安", Text(boxes + "SocialOutfitBoxPrefab(Clone)0/PlayerName"));
        Tap(boxes + "SocialOutfitBoxPrefab(Clone)0");
        Assert.Equal("小安", Text("VisitPage(Clone)/PlayerInfor/playerName"));
        Tap("VisitPage(Clone)/Invite");
        Assert.Single(Seed(3).Mails, m => m.FriendInvite && m.SenderId == player.Id);
        Assert.False(On("VisitPage(Clone)/Invite"));
    }

    [Fact]
    public void OthersRecordsOfAMissionAreLikedSortedAndOpened()
    {
        // The mission id and title come from the first outfitmission row; seed 4's last record for
        // that mission is the one liked.
        int mission = (int)world.Rows("outfitmission")[0]["missionID"];
        GameServer.MissionRecord record = world.MissionRecords.Last(m => m.MissionId == mission && m.PlayerId == Seed(4).Id);
        int likes = record.LikedBy.Count;
        Enter();
        new LoadOutfitMissionOthersRecordService(mission, null).ShowOthersRecord();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<CommunityOutfitBoxUI>() != null, 100));
        HostLoop.Frames(30);
        // After thirty frames for the boxes to appear, the test picks 小晴's box.
        CommunityOutfitBoxUI box = Object.FindObjectsOfType<CommunityOutfitBoxUI>().Single(b => b.LplayerNameLabel.text == "小晴");
        Assert.Equal((string)world.Rows("outfitmission")[0]["title"], box.titleLabel.text);
        Assert.Equal("讚數：" + likes, box.likeLabel.text);

        // The like button is notified directly; one like adds one to the label and to LikedBy, and
        // the second notify at the end takes it back.
        UICamera.Notify(box.isLikeButton.gameObject, "OnClick", null);
        HostLoop.Frames(30);
        Assert.Equal("讚數：" + (likes + 1), box.likeLabel.text);
        Assert.Contains(player.Id, record.LikedBy);
        // Sorting by time moves the box off y 0, and sorting by likes puts it back at y 0.
        Tap("OutfitBoxOthersRecordViewer(Clone)/Tabs/Time");
        Assert.NotEqual(0f, box.transform.localPosition.y);
        Tap("OutfitBoxOthersRecordViewer(Clone)/Tabs/Like");
        Assert.Equal(0f, box.transform.localPosition.y);

        // While the record's detail is open, the viewer's UICamera stays disabled; Back enables it
        // again.
        UICamera.Notify(box.gameObject, "OnClick", null);
        HostLoop.Frames(30);
        Assert.False(GameObject.Find("OutfitBoxOthersRecordViewer(Clone)/ViewRoot/Camera").GetComponent<UICamera>().enabled);
        Tap("MissionRecordOutfitDetail(Clone)/Loveit");
        // Loveit copies the record's clothes into an outfit box targeting seed 4.
        Assert.Equal("參觀成功/已完成", Dialog());
        Assert.Contains(player.OutfitBoxes, b => b.TargetId == Seed(4).Id && b.Clothes.SequenceEqual(record.Clothes));
        Tap("MissionRecordOutfitDetail(Clone)/Back");
        Assert.True(GameObject.Find("OutfitBoxOthersRecordViewer(Clone)/ViewRoot/Camera").GetComponent<UICamera>().enabled);

        UICamera.Notify(box.isLikeButton.gameObject, "OnClick", null);
        HostLoop.Frames(30);
        Assert.Equal("讚數：" + likes, box.likeLabel.text);
        Assert.DoesNotContain(player.Id, record.LikedBy);
    }

    [Fact]
    public void HerOwnRecordIsNotLikeable()
    {
        var own = new GameServer.MissionRecord { Id = world.NextId(), PlayerId = player.Id, MissionId = 1, Clothes = new List<int> { 33 }, Time = world.Now };
        lock (world) world.MissionRecords.Add(own);
        Enter();
        bool liked = false;
        // Liking her own record neither calls back nor adds to LikedBy; the record is removed
        // under the lock before the asserts.
        new RequestLikeOutfitBoxRecordService().Like(own.Id, () => liked = true);
        HostLoop.Frames(30);
        lock (world) world.MissionRecords.Remove(own);
        Assert.False(liked);
        Assert.Empty(own.LikedBy);
    }
}
