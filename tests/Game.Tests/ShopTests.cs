/*
 * Runs the stores against the game server held in GameWorld. Each test signs a player in, reloads
 * her data and owned clothes, opens a store through its service, taps rows and buttons, and checks
 * labels, dialogs, the cart kept by ShoppingcartDAO, and the balances and calls recorded on the
 * server. Helpers find the store view and its rows by component and path, wait on HostLoop for
 * dialogs, and filter the server's call log to this player.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The shops as the town opens them (LoadApparelService(1) for building 2's store, LoadSuperMallService(5) for the
// mall, LeaveIntoShopService for the ShopPage scene), with the player's data and clothes loaded as the LoadingPage
// leaves them, and the cash shop as the home page's top-up button opens it. A new player has 1000 coins, 10 diamonds
// and clothes 33, 42, 48 (merchandise 1-3).
public class ShopTests : IDisposable
{
    /// <summary>
    /// Balance and wardrobe checks read this record on the server while holding its World lock.
    /// </summary>
    readonly GameServer.Player player;

    public ShopTests()
    {
        player = GameWorld.SignedIn();
        bool loaded = false;
        // Both proxy DAOs are reloaded before each test, with up to 200 frames for the callback,
        // so prices and 已擁有 marks follow this player's coins and clothes.
        ReLoadDAOService.ReLoadDAOList(new List<ProxyDAOType> { ProxyDAOType.PlayerData, ProxyDAOType.HavingCloth }, () => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 200));
    }

    // The stores leave their back steps on ReturnStacker.
    public void Dispose() { ReturnStacker.Clear(); }

    // An object of the store view (CStoreView, wherever the loader put it).
    static GameObject View(string path) { return Object.FindObjectOfType<ShoppingUI>().transform.Find(path).gameObject; }

    /// <summary>
    /// The detail title stays empty until a merchandise is chosen, so the openers wait for it to
    /// become non-empty.
    /// </summary>
    static string Detail() { return View("Detail/Title").GetComponent<UILabel>().text; }

    // The merchandise shown: name, then 已擁有 / 已放入購物車 or the price.
    static string[] Rows()
    {
        // A row reads as alreadylabel when that label's object is active and as the price
        // otherwise, so an owned or carted item shows its name followed by that label.
        return Object.FindObjectsOfType<MerchandiseUI>().Select(m => m.merchandiseTitle.text + " "
            + (m.alreadylabel.gameObject.activeSelf ? m.alreadylabel.text : m.priceLabel.text)).ToArray();
    }

    static GameObject Row(string name)
    {
        // Single throws unless exactly one row carries the title; taps go to the row's background
        // child.
        return Object.FindObjectsOfType<MerchandiseUI>().Single(m => m.merchandiseTitle.text == name).transform.Find("background").gameObject;
    }

    static T Dialog<T>() where T : Component
    {
        // Waits up to 100 frames and uses the type's name as the failure message.
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<T>() != null, 100), typeof(T).Name);
        return Object.FindObjectOfType<T>();
    }

    static string Hint() { return Dialog<AutoShutDownDialog>().Title.text; }

    // Opens building 2's store and one of its wardrobes; the first merchandise comes into the detail.
    static void OpenApparel(string wardrobe)
    {
        // The store is opened with building index 1 and a null callback, and two frames pass
        // before the wardrobe tab is tapped.
        new LoadApparelService(1, null).LoadApparelController();
        HostLoop.Frames(2);
        Tap("ApparelRoot(Clone)/ScrollView/Grid/Wardrobes/" + wardrobe);
        Assert.True(HostLoop.RunUntil(() => Detail() != "", 100));
    }

    static void OpenMall()
    {
        new LoadSuperMallService(5, null).LoadSuperMallController();
        HostLoop.Frames(2);
    }

    // One of the mall's stores, by name.
    static void OpenMallStore(string store)
    {
        // Single requires exactly one store with that name.
        Tap(Object.FindObjectsOfType<SuperMallUI>().Single(s => s.nameLabel.text == store).gameObject);
        Assert.True(HostLoop.RunUntil(() => Detail() != "", 100));
    }

    /// <summary>
    /// After DisposeDAO the next GetDAO yields a new cart DAO, which the tests use to read back
    /// what was stored.
    /// </summary>
    static ShoppingcartDAO Cart() { return (ShoppingcartDAO)DAOFactory.GetDAO(DAOType.Shoppingcart); }

    static void PutInCart(int merchandiseID, PaymentType payment)
    {
        // Adds quantity 1 with the chosen payment directly to the DAO, without any dialog.
        Cart().AddMerchandise(new MerchandisePrice { merchandiseID = merchandiseID, Payment = payment }, 1);
    }

    // This player's calls of that API: their data.
    List<Newtonsoft.Json.Linq.JObject> Calls(string api)
    {
        // The call log is read under the World lock; each value is parsed as JSON and kept only
        // when its player_id matches, so other players' calls are ignored.
        lock (GameWorld.Server.World)
            return GameWorld.Server.Calls.Where(c => c.Key == api).Select(c => Newtonsoft.Json.Linq.JObject.Parse(c.Value))
                .Where(send => (int)send["player_id"] == player.Id).ToList();
    }

    static string[] CartRows()
    {
        // Each cart row reads as its name followed by its price label.
        return Object.FindObjectsOfType<OrderMerchandiseDisplayer>().Select(o => o.nameLabel.text + " " + o.priceLabel.text).ToArray();
    }

    [Fact]
    public void TheMallListsItsStoresAndAStoresMerchandiseWithTheFirstInTheDetail()
    {
        // Merchandise 4 goes into the cart first, so 碎花洋裝 later shows 已放入購物車 instead of its price.
        PutInCart(4, PaymentType.eCurrency);
        OpenMall();
        Assert.Equal(new[] { "甜心專櫃 1F", "少女鞋舖 2F" },
            Object.FindObjectsOfType<SuperMallUI>().Select(s => s.nameLabel.text + " " + s.floorLabel.text));

        OpenMallStore("少女鞋舖");
        // GameObject.Find only sees active objects, so the mall list is hidden or gone while a
        // store is open; ReturnStacker.Return brings it back after one frame.
        Assert.Null(GameObject.Find("SuperMallRoot(Clone)/MallList"));
        Assert.Equal(new[] { "帆布鞋 已擁有" }, Rows());
        Assert.Equal("帆布鞋", View("Detail/Description").GetComponent<UILabel>().text);

        ReturnStacker.Return();
        HostLoop.Frame();
        Assert.NotNull(GameObject.Find("SuperMallRoot(Clone)/MallList"));
        OpenMallStore("甜心專櫃");
        Assert.Equal(new[] { "碎花洋裝 已放入購物車", "復古相框 200" }, Rows());
        Assert.Equal("碎花洋裝", Detail());
        // RealShop stays inactive for this store's first merchandise; the logo test shows it
        // active for 復古相框.
        Assert.False(View("Detail/RealShop").activeSelf);
    }

    [Fact]
    public void TheShopPageListsAWardrobesMerchandiseAndFiltersTheHotOnes()
    {
        // Constructing the service starts the scene change, and up to 600 frames are allowed for
        // loading to finish.
        new LeaveIntoShopService(1);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "ShopPage", 600));
        HostLoop.Frames(2);
        Assert.Equal(("1000", "10"), (Text("UIRoot/ApparelRoot/ShoppingInfoUI/coinLabel"), Text("UIRoot/ApparelRoot/ShoppingInfoUI/bankLabel")));
        Tap("UIRoot/ApparelRoot/ScrollView/Grid/Wardrobes/上衣");
        Assert.True(HostLoop.RunUntil(() => Detail() != "", 100));
        Assert.Equal(new[] { "白色襯衫 已擁有", "黑長直髮 5", "俏麗短髮 1500" }, Rows());
        Assert.Equal("白色襯衫", Detail());

        // The Hot filter drops 俏麗短髮 and keeps the other two rows in their order.
        Tap(View("Filters/Hot"));
        Assert.Equal(new[] { "白色襯衫 已擁有", "黑長直髮 5" }, Rows());
        // Switching wardrobes resets the detail to the new first row; the wait is on that title
        // because a non-empty detail would already hold.
        Tap("UIRoot/ApparelRoot/ScrollView/Grid/Wardrobes/下身");
        Assert.True(HostLoop.RunUntil(() => Detail() == "牛仔短褲", 100));
        Assert.Equal(new[] { "牛仔短褲 已擁有", "百褶裙 350", "微捲長髮 20" }, Rows());

        // The Coin button opens the cash shop's PLMarketDisplayer.
        Tap("UIRoot/ApparelRoot/ShoppingInfoUI/Coin");
        Assert.NotNull(Object.FindObjectOfType<PLMarketDisplayer>());
    }

    [Fact]
    public void AddingToTheCartKeepsTheChosenPaymentInThePlayersCartFile()
    {
        OpenApparel("上衣");
        Tap(Row("黑長直髮"));
        Assert.Equal("黑長直髮", Detail());
        // 黑長直髮 has a coin price of 500 and a diamond price of 5, so adding it asks for a payment;
        // RightButton picks diamonds, stored as eCurrency.
        Tap(View("Detail/AddCart"));
        PaymentDialog payment = Dialog<PaymentDialog>();
        Assert.Equal(("這件商品有兩種支付方式。", "500", "5"), (payment.Title.text, payment.CoinLabel.text, payment.BankLabel.text));
        Tap(payment.transform.Find("RightButton").gameObject);
        Assert.Equal("已經成功放進購物車!", Hint());
        Assert.Contains("黑長直髮 已放入購物車", Rows());

        // Earlier hints may still be open, so the check reads the last AutoShutDownDialog found.
        Tap(View("Detail/AddCart"));
        Assert.Equal("購物車裡已經有囉~!", Object.FindObjectsOfType<AutoShutDownDialog>().Last().Title.text);
        // The owned 白色襯衫 is refused with its own hint and is not put into the cart.
        Tap(Row("白色襯衫"));
        Tap(View("Detail/AddCart"));
        Assert.Equal("已經擁有該衣物囉~!", Object.FindObjectsOfType<AutoShutDownDialog>().Last().Title.text);

        // A new DAO shows what was kept: only merchandise 6, paid with eCurrency.
        DAOFactory.DisposeDAO(DAOType.Shoppingcart);
        Assert.Equal(new[] { (6, PaymentType.eCurrency) }, Cart().StoreShoppingList().Select(i => (i.Merchandiseid, i.Payment)));
    }

    [Fact]
    public void TheCartListsItsRowsAndSumsAndARemovedRowLeavesIt()
    {
        // Merchandise 5 and 2 are paid with coins and 6 with diamonds.
        PutInCart(5, PaymentType.Coin);
        PutInCart(6, PaymentType.eCurrency);
        PutInCart(2, PaymentType.Coin);
        OpenApparel("下身");
        Tap(View("OpenCart"));
        Assert.Equal(new[] { "百褶裙 350", "黑長直髮 5", "牛仔短褲 250" }, CartRows());
        // Sums are taken per payment: coins 350 + 250 = 600, and diamonds 5 from 黑長直髮, whose coin
        // price is not counted.
        Assert.Equal(("600", "5"), (View("Cart/sumCoinLabel").GetComponent<UILabel>().text, View("Cart/sumMoneyLabel").GetComponent<UILabel>().text));
        Assert.True(View("Cart/ItemTexture").GetComponent<UITexture>().enabled);

        // The dialog shows that buy2's Remove belongs to 牛仔短褲; LeftButton confirms the removal,
        // and the coin sum drops to 350.
        Tap(View("Cart/Grid/buy2/Remove"));
        RemoveItemDialog remove = Dialog<RemoveItemDialog>();
        Assert.Equal(("是否刪除？", "牛仔短褲", "250"), (remove.Title.text, remove.Content.text, remove.CoinLabel.text));
        Tap(remove.transform.Find("LeftButton").gameObject);
        Assert.Equal(new[] { "百褶裙 350", "黑長直髮 5" }, CartRows());
        Assert.Equal(("350", "5"), (View("Cart/sumCoinLabel").GetComponent<UILabel>().text, View("Cart/sumMoneyLabel").GetComponent<UILabel>().text));
        // The removal reaches the cart DAO as well as the list.
        Assert.False(Cart().HasMerchandise(2));
    }

    [Fact]
    public void BuyingNowAsksThePaymentThenBuysTheClothFromTheServer()
    {
        OpenApparel("上衣");
        Tap(Row("黑長直髮"));
        // BuyNow's payment dialog has a close button; LeftButton chooses coins, as the confirm
        // then shows Coin and hides Bank.
        Tap(View("Detail/BuyNow"));
        PaymentDialog payment = Dialog<PaymentDialog>();
        Assert.Equal("選擇付費方式：", payment.Title.text);
        Assert.True(payment.CloseButton.activeSelf);
        Tap(payment.transform.Find("LeftButton").gameObject);
        RemoveItemDialog confirm = Dialog<RemoveItemDialog>();
        Assert.Equal(("是否購買？", "黑長直髮", true, false), (confirm.Title.text, confirm.Content.text, confirm.Coin.activeSelf, confirm.Bank.activeSelf));
        Tap(confirm.transform.Find("LeftButton").gameObject);

        // The server takes 500 of the 1000 coins, leaves 10 diamonds and adds cloth 71; the local
        // PlayerData proxy follows to 500.
        ShoppingcarBuyingDialog done = Dialog<ShoppingcarBuyingDialog>();
        Assert.Equal(("結帳成功", "500"), (done.Title.text, done.CoinLabel.text));
        lock (GameWorld.Server.World) Assert.Equal((500, 10, true), (player.GameCoins, player.eCurrency, GameWorld.Server.World.Clothes(player).Contains(71)));
        // The row changes to 已擁有 within 100 frames.
        Assert.True(HostLoop.RunUntil(() => Rows().Contains("黑長直髮 已擁有"), 100));
        Assert.Equal(500, ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).GameCoins);
    }

    [Fact]
    public void CheckingOutSendsOneRequestPerPaymentAndEmptiesTheCart()
    {
        OpenApparel("下身");
        Tap(View("OpenCart"));
        // An empty cart's Buy shows a BaseDialog instead of a payment choice; it is destroyed at
        // once so later waits on BaseDialog find the new one.
        Tap(View("Cart/Buy"));
        Assert.Equal("購物車內沒有商品", Dialog<BaseDialog>().contentText.text);
        Object.DestroyImmediate(Object.FindObjectOfType<BaseDialog>().gameObject);

        PutInCart(5, PaymentType.Coin);
        PutInCart(6, PaymentType.eCurrency);
        // The cart is closed and reopened so its view lists the items put straight into the DAO.
        Tap(View("Cart/Close"));
        Tap(View("OpenCart"));
        Tap(View("Cart/Buy"));
        PaymentDialog checkout = Dialog<PaymentDialog>();
        // The totals are 350 coins for 百褶裙 and 5 diamonds for 黑長直髮, over 2 items.
        Assert.Equal(("是否購買？", "共 2 件商品", "350", "5"), (checkout.Title.text, checkout.Content.text, checkout.CoinLabel.text, checkout.BankLabel.text));
        Tap(checkout.transform.Find("LeftButton").gameObject);

        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        Assert.Equal(("購買成功", "商品已放入衣櫃"), (Object.FindObjectOfType<BaseDialog>().contentText.text, Object.FindObjectOfType<BaseDialog>().tipText.text));
        // One game_buy_item call goes out per item with its own payment type; merchandise_id is
        // compared in compact JSON form, an array holding the id.
        Assert.Equal(new[] { "[5] Coin", "[6] eCurrency" },
            Calls("game_buy_item").Select(send => send["merchandise_id"].ToString(Newtonsoft.Json.Formatting.None) + " " + send["payment_type"]));
        // The balances end at 1000 − 350 = 650 coins and 10 − 5 = 5 diamonds.
        lock (GameWorld.Server.World) Assert.Equal((650, 5), (player.GameCoins, player.eCurrency));
        Assert.Empty(CartRows());
        Assert.Empty(Cart().StoreShoppingList());
    }

    [Fact]
    public void AShortCartSendsNothingAndItsLeftButtonOpensTheCashShop()
    {
        // The cart holds merchandise 7 paid with coins, and the balance check is expected to fail
        // before any request is sent.
        PutInCart(7, PaymentType.Coin);
        OpenApparel("上衣");
        Tap(View("OpenCart"));
        Tap(View("Cart/Buy"));
        Tap(Dialog<PaymentDialog>().transform.Find("LeftButton").gameObject);

        PaymentDialog balance = Dialog<PaymentDialog>();
        // The shortfall dialog is also a PaymentDialog but comes from another prefab, which is why
        // it is told apart by its clone name.
        Assert.Equal("CheckBankLog(Clone)", balance.name);
        Assert.Equal("餘額不足", balance.Title.text);
        Assert.Empty(Calls("game_buy_item"));
        // LeftButton opens the cash shop and hides the cart, and item 7 stays in the cart.
        Tap(balance.transform.Find("LeftButton").gameObject);
        Assert.NotNull(Object.FindObjectOfType<PLMarketDisplayer>());
        Assert.False(View("Cart").activeSelf);
        Assert.True(Cart().HasMerchandise(7));
    }

    [Fact]
    public void APurchaseTheServerFindsShortFailsWithItsErrorAndChangesNothing()
    {
        OpenApparel("下身");
        // Only the server's copy of the coins is lowered after the store has loaded, so the client
        // still shows enough and the server alone refuses.
        lock (GameWorld.Server.World) player.GameCoins = 100;
        Tap(Row("百褶裙"));
        Tap(View("Detail/BuyNow"));
        // No payment choice appears for 百褶裙 here; the confirm follows BuyNow directly.
        Tap(Dialog<RemoveItemDialog>().transform.Find("LeftButton").gameObject);

        Assert.Equal("金幣不足", Dialog<BaseDialog>().contentText.text);
        Assert.Null(Object.FindObjectOfType<ShoppingcarBuyingDialog>());
        // The coins stay at 100, cloth 70 is not added, no success dialog opens, and the row keeps
        // its price.
        lock (GameWorld.Server.World) Assert.Equal((100, false), (player.GameCoins, GameWorld.Server.World.Clothes(player).Contains(70)));
        Assert.Contains("百褶裙 350", Rows());
    }

    [Fact]
    public void TheCartSurvivesANewDaoAndDropsMerchandiseNoLongerSelling()
    {
        // Two items are stored, then the DAO is rebuilt so the cart is read back from storage.
        PutInCart(5, PaymentType.Coin);
        PutInCart(2, PaymentType.Coin);
        DAOFactory.DisposeDAO(DAOType.Shoppingcart);
        Merchandise skirt = ((MerchandiseDAO)DAOFactory.GetDAO(DAOType.Merchandise)).FindMerchandise(5);
        // Item 5 is taken off sale after the cart was saved, with an off-shelf time one day in the
        // past.
        skirt.selling = false;
        skirt.offShelfTime = DateTime.Now.AddDays(-1);
        OpenApparel("下身");
        Tap(View("OpenCart"));
        Assert.Equal(new[] { "牛仔短褲 250" }, CartRows());
        Assert.Equal("250", View("Cart/sumCoinLabel").GetComponent<UILabel>().text);
        DAOFactory.DisposeDAO(DAOType.Shoppingcart);
        // After another rebuild, the dropped item is gone from storage too.
        Assert.Equal(new[] { 2 }, Cart().StoreShoppingList().Select(i => i.Merchandiseid));
    }

    [Fact]
    public void AFramesStoreLogoOpensThePhysicalShopCountsTheClickAndClosingItRemovesTheLoadingView()
    {
        OpenMall();
        OpenMallStore("甜心專櫃");
        Tap(Row("復古相框"));
        Assert.Equal("復古相框", Detail());
        GameObject logo = View("Detail/RealShop");
        Assert.True(logo.activeSelf);
        // 復古相框's logo uses the store_icon_2 texture; tapping it opens a LoadingView and sends
        // exactly one merchandise_hyperlink call.
        Assert.Equal("store_icon_2", logo.GetComponent<UITexture>().mainTexture.name);
        Tap(logo);
        Assert.NotNull(Object.FindObjectOfType<LoadingView>());
        Assert.Single(Calls("merchandise_hyperlink"));
        lock (GameWorld.Server.World) Assert.Equal(1, GameWorld.Server.World.HyperlinkClicks[9]);

        // The device's call-back when the player closes the web view.
        Find("LoadingView").SendMessage("OnClickClose");
        // One frame after OnClickClose, the LoadingView is gone.
        HostLoop.Frame();
        Assert.Null(Object.FindObjectOfType<LoadingView>());
    }

    [Fact]
    public void TheHomePagesTopUpListsThePacksThatBuyNothingHere()
    {
        Application.LoadLevel("HomePage");
        // Five frames pass so HomePage is built before its top-up sprite is tapped; the eight
        // packs then get up to 30 frames to appear.
        HostLoop.Frames(5);
        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectsOfType<CurrrencyPackUI>().Length == 8, 30));
        CurrrencyPackUI[] packs = Object.FindObjectsOfType<CurrrencyPackUI>();
        Assert.Equal(new[] { "鑽石100顆", "鑽石200顆", "鑽石300顆", "鑽石500顆", "鑽石1000顆", "金幣5000", "金幣10000", "金幣16800" }, packs.Select(p => p.itemName.text));

        // Tapping a diamond pack leaves two hints, for buying and for cancelling, and the balances
        // checked below stay unchanged.
        Tap(packs[0].gameObject);
        Assert.Equal(new[] { "正在購買鑽石100顆..", "取消購買鑽石100顆.." }, Object.FindObjectsOfType<AutoShutDownDialog>().Select(d => d.Content.text));
        // packs[5], the first coin pack, is refused with a BaseDialog; neither the server's
        // balances nor the local proxy's diamonds change.
        Tap(packs[5].gameObject);
        Assert.Equal("鑽石不足了，請先買鑽石", Dialog<BaseDialog>().contentText.text);
        lock (GameWorld.Server.World) Assert.Equal((1000, 10), (player.GameCoins, player.eCurrency));
        Assert.Equal(10, ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).eCurrency);
    }
}
