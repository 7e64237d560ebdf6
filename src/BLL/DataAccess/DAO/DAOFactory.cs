/*
 * Keeps one cached instance per DAO kind in static fields and hands each out by enum value. GetDAO
 * serves the static-table DAOs: on the first request it builds the DAO and, through CreateDAO,
 * runs its LoadData before caching it, so later calls get the same loaded object with no reload.
 * GetProxyDAO serves the ProxyDAOBase player-data DAOs and only constructs them. DisposeDAO clears
 * a few table entries and DisposeAllDAO clears every entry, so the next request builds a fresh
 * instance, and for GetDAO it also reloads the data.
 */
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;

/// <summary>
/// All state is static, so the cache is shared by every caller and lasts until one of the Dispose
/// methods nulls its fields; creating an instance of this class has no effect on it.
/// </summary>
public class DAOFactory {
	/*普通DAO介面*/
	private static PlayerDataDAO PlayerDataDAO;
	/// <summary>
	/// Each field is null until its first request. Every field is filled by exactly one getter: the
	/// player-record DAOs such as this one, HavingClothDAO, FriendsDAO and CalendarRecordDAO come
	/// from GetProxyDAO, and the table DAOs come from GetDAO.
	/// </summary>
	private static HavingThemeDAO HavingThemeDAO;
	private static HavingClothDAO HavingClothDAO;
	private static CharacterClothDAO CharacterClothDAO;
	private static FriendsDAO FriendsDAO;
	private static PlayerTownDAO PlayerTownDAO;
	private static PlayerDatingRecordDAO PlayerDatingRecordDAO;
	private static PlayerIconDAO PlayerIconDAO;
	private static ConstellationDAO ConstellationDAO;
	private static AchievementRecordDAO AchievementRecordDAO;
	private static ToDoListDAO ToDoListDAO;
	private static StoryDAO StoryDAO;
	private static ChapterRecordDAO ChapterRecordDAO;
	private static HideChapterDAO HideChpaterDAO;
	private static PhoneDAO PhoneDAO;
	private static CharacterDAO CharacterDAO;
	private static CGPhotoLockDAO CGPhotoLockDAO;
	private static TalkStageDAO TalkStageDAO;
	private static SelectionDataDAO SelectionDataDAO;
	private static DatingSelectionDAO DatingSelectionDAO;
	private static DatingAppraisalReactionDAO DatingAppraisalReactionDAO;
	private static DatingCGDAO DatingCGDAO;
	private static IntimacyLevelDAO IntimacyLevelDAO;
	private static OutfitMissionDAO OutfitMissionDAO;
	/// <summary>
	/// Despite its name, this field caches the StoryOutfitMissionDAO served for
	/// DAOType.StoryOutfitMission.
	/// </summary>
	private static StoryOutfitMissionDAO ChapterListDAO;
	private static DatingMissionDAO DatingMissionDAO;
	private static OutfitMissionTonalityDAO OutfitMissionTonalityDAO;
    private static OutfitMissionRecordDAO OutfitMissionRecordDAO;
	private static ItemDAO ItemDAO;
	private static ThemeDAO ThemeDAO;
	private static MailDAO MailDAO;
	private static BackgroundDAO BackgroundDAO;
	private static ClothMainTypeDAO ClothMainTypeDAO; 
    private static ClothTypeDAO ClothTypeDAO;
	private static ClothDAO ClothDAO;
	private static WardrobeStyleDAO WardrobeStyleDAO;
	private static ShoppingcartDAO ShoppingcartDAO;
	private static MerchandiseDAO MerchandiseDAO;
	private static StoreDAO StoreDAO;
	private static StoreClassDAO StoreClassDAO;
	private static MerchandisePriceDAO MerchandisePriceDAO;
	private static TownBuildingDAO TownBuildingDAO;
	private static ThemeOutfitPlaceDAO ThemeOutfitPlaceDAO;
	private static CalendarRecordDAO CalendarRecordDAO;
	private static CalendarDAO CalendarDAO;
	private static ActivityMemoDAO ActivityMemoDAO;
	private static ErrorMessageDAO ErrorMessageDAO;
	/// <summary>
	/// Holds the PlayerDatingCGDAO served for ProxyDAOType.DatingCG. It is separate from
	/// DatingCGDAO above, which DAOType.DatingCG serves.
	/// </summary>
	private static PlayerDatingCGDAO HaveDatingCGDAO;
	private static HavingItemDAO HavingItemDAO;
	private static StoryCGDAO StoryCGDAO;
    private static VogueDAO VogueDAO;
	private static VogueRequestDataDAO VogueRequestDataDAO;
    private static CheckedDAO CheckedDAO;
    /// <summary>
    /// Holds the ServerTimeDAO served for ProxyDAOType.ServerTime; both the getter and
    /// DisposeAllDAO use this spelling.
    /// </summary>
    private static ServerTimeDAO SeverTimeDAO;
    private static AssetBundleDAO AssetBundleDAO;
    private static NoticeDAO NoticeDAO;
    private static AudioDAO AudioDAO;
    /// <summary>
    /// Holds the StaticMessagePatternDAO served for DAOType.MessagePattern.
    /// </summary>
    private static StaticMessagePatternDAO MessagePatternDAO;
    private static ADDAO ADDAO;
    private static TipDAO TipDAO;
    private static MailTypeDAO MailTypeDAO;
	private static TeachImageDAO TeachImageDAO;
	private static MarketDAO MarketDAO;


	/// <summary>
	/// Empty; every member is static.
	/// </summary>
	public DAOFactory()
    {
	}

	/// <summary>
	/// 取得DAO
	/// </summary>
	public static IDAO GetDAO(DAOType type)
    {
		// Every case follows the same check, create, return pattern. A null field triggers
		// CreateDAO, and its IDAO result is cast back to the concrete type; the cast cannot fail
		// because CreateDAO returns the very object it was given.
		switch (type)
        {
			case DAOType.StoryOutfitMission:
				// StoryOutfitMission is cached in the field named ChapterListDAO, and DisposeDAO
				// and DisposeAllDAO clear that same field.
				if (ChapterListDAO == null)
                {
					ChapterListDAO = (StoryOutfitMissionDAO)CreateDAO(new StoryOutfitMissionDAO());
				}
				return ChapterListDAO;
			case DAOType.Shoppingcart:
				if (ShoppingcartDAO == null)
                {
					ShoppingcartDAO = (ShoppingcartDAO)CreateDAO(new ShoppingcartDAO());
				}
				return ShoppingcartDAO;
			case DAOType.ClothMainType:
				if (ClothMainTypeDAO == null)
                {
					ClothMainTypeDAO = (ClothMainTypeDAO)CreateDAO(new ClothMainTypeDAO());
				}
				return ClothMainTypeDAO;
			case DAOType.Cloth:
				if (ClothDAO == null)
                {
					ClothDAO = (ClothDAO)CreateDAO(new ClothDAO());
				}
				return ClothDAO;
			case DAOType.WardrobeStyle:
				if (WardrobeStyleDAO == null)
                {
					WardrobeStyleDAO = (WardrobeStyleDAO)CreateDAO(new WardrobeStyleDAO());
				}
				return WardrobeStyleDAO;
			case DAOType.Store:
				if (StoreDAO == null)
                {
					StoreDAO = (StoreDAO)CreateDAO(new StoreDAO());
				}
				return StoreDAO;
			case DAOType.StoreClass:
				if (StoreClassDAO == null)
                {
					StoreClassDAO = (StoreClassDAO)CreateDAO(new StoreClassDAO());
				}
				return StoreClassDAO;
			case DAOType.Merchandise:
				if (MerchandiseDAO == null)
                {
					MerchandiseDAO = (MerchandiseDAO)CreateDAO(new MerchandiseDAO());
				}
				return MerchandiseDAO;
            case DAOType.HideChapter:
                if (HideChpaterDAO == null)
                {
                    // HideChapter is cached under the spelling HideChpaterDAO, and both dispose
                    // methods use that spelling too.
                    HideChpaterDAO = (HideChapterDAO)CreateDAO(new HideChapterDAO());
                }
                return HideChpaterDAO;
			case DAOType.MerchandisePrice:
				if (MerchandisePriceDAO == null)
                {
					MerchandisePriceDAO = (MerchandisePriceDAO)CreateDAO(new MerchandisePriceDAO());
				}
				return MerchandisePriceDAO;
			case DAOType.Item:
				if (ItemDAO == null)
                {
					ItemDAO = (ItemDAO)CreateDAO(new ItemDAO());
				}
				return ItemDAO;
			case DAOType.ClothType:
				if (ClothTypeDAO == null)
                {
					// For example, the first ClothType request runs ClothTypeDAO.LoadData, which
					// fetches the "cloth_type" table. Every later ClothType request returns that
					// same object until DisposeDAO(DAOType.ClothType) or DisposeAllDAO clears the
					// field.
					ClothTypeDAO = (ClothTypeDAO)CreateDAO(new ClothTypeDAO());
				}
				return ClothTypeDAO;
			// The Theme table can be dropped on its own with DisposeDAO(DAOType.Theme). The
			// player's owned themes are the separate HavingThemeDAO, served by GetProxyDAO.
			case DAOType.Theme:
				if (ThemeDAO == null)
                {
					ThemeDAO = (ThemeDAO)CreateDAO(new ThemeDAO());
				}
				return ThemeDAO;
			case DAOType.ErrorMessage:
				if (ErrorMessageDAO == null)
                {
					ErrorMessageDAO = (ErrorMessageDAO)CreateDAO(new ErrorMessageDAO());
				}
				return ErrorMessageDAO;
			case DAOType.OutfitMission:
				if (OutfitMissionDAO == null)
                {
					OutfitMissionDAO = (OutfitMissionDAO)CreateDAO(new OutfitMissionDAO());
				}
				return OutfitMissionDAO;
			case DAOType.OutfitMissionTonality:
				if (OutfitMissionTonalityDAO == null)
                {
					OutfitMissionTonalityDAO = (OutfitMissionTonalityDAO)CreateDAO(new OutfitMissionTonalityDAO());
				}
				return OutfitMissionTonalityDAO;
			case DAOType.TownBuilding:
				if (TownBuildingDAO == null)
                {
					TownBuildingDAO = (TownBuildingDAO)CreateDAO(new TownBuildingDAO());
				}
				return TownBuildingDAO;
			case DAOType.ThemeOutfitPlace:
				if (ThemeOutfitPlaceDAO == null)
                {
					ThemeOutfitPlaceDAO = (ThemeOutfitPlaceDAO)CreateDAO(new ThemeOutfitPlaceDAO());
				}
				return ThemeOutfitPlaceDAO;
			case DAOType.Background: 
				if (BackgroundDAO == null) 
                {
					BackgroundDAO = (BackgroundDAO)CreateDAO(new BackgroundDAO());
				}
				return BackgroundDAO;
			// DAOType.Calendar gives the CalendarDAO table, and the player's calendar records come
			// from ProxyDAOType.CalendarRecord instead. Only this table entry can be cleared by
			// DisposeDAO.
			case DAOType.Calendar:
				if (CalendarDAO == null)
                {
					CalendarDAO = (CalendarDAO)CreateDAO(new CalendarDAO());
				}
				return (CalendarDAO);
			// DAOType.Activity maps to ActivityMemoDAO.
			case DAOType.Activity:
				if (ActivityMemoDAO == null)
                {
					ActivityMemoDAO = (ActivityMemoDAO)CreateDAO(new ActivityMemoDAO());
				}
				return ActivityMemoDAO;
			// DAOType.Selection maps to SelectionDataDAO.
			case DAOType.Selection:
				if (SelectionDataDAO == null)
                {
					SelectionDataDAO = (SelectionDataDAO)CreateDAO(new SelectionDataDAO());
				}
				return SelectionDataDAO;
			case DAOType.DatingMission:
				if (DatingMissionDAO == null)
                {
					DatingMissionDAO = (DatingMissionDAO)CreateDAO(new DatingMissionDAO());
				}
				return DatingMissionDAO;
			case DAOType.DatingSelection:
				if (DatingSelectionDAO == null)
                {
					DatingSelectionDAO = (DatingSelectionDAO)CreateDAO(new DatingSelectionDAO());
				}
				return DatingSelectionDAO;
			case DAOType.TalkStage:
				if (TalkStageDAO == null)
                {
					TalkStageDAO = (TalkStageDAO)CreateDAO(new TalkStageDAO());
				}
				return TalkStageDAO;
			case DAOType.Story:
				if(StoryDAO == null)
				{
					StoryDAO = (StoryDAO) CreateDAO(new StoryDAO());
				}
				return StoryDAO;
			case DAOType.DatingAppraisalReaction:
				if (DatingAppraisalReactionDAO == null)
                {
					DatingAppraisalReactionDAO = (DatingAppraisalReactionDAO)CreateDAO(new DatingAppraisalReactionDAO());
				}
				return DatingAppraisalReactionDAO;
			case DAOType.Phone:
				if(PhoneDAO == null)
				{
					PhoneDAO = (PhoneDAO)CreateDAO(new PhoneDAO());
				}
				return (PhoneDAO);
			// DAOType.DatingCG yields the DatingCGDAO table. ProxyDAOType.DatingCG in GetProxyDAO
			// yields a different object, a PlayerDatingCGDAO cached in HaveDatingCGDAO.
			case DAOType.DatingCG:
				if (DatingCGDAO == null)
                {
					DatingCGDAO = (DatingCGDAO)CreateDAO(new DatingCGDAO());
				}
				return (DatingCGDAO);
			case DAOType.IntimacyLevel:
				if (IntimacyLevelDAO == null)
                {
					IntimacyLevelDAO = (IntimacyLevelDAO)CreateDAO(new IntimacyLevelDAO());
				}
				return (IntimacyLevelDAO);
			case DAOType.Character:
				if (CharacterDAO == null)
                {
					CharacterDAO = (CharacterDAO)CreateDAO(new CharacterDAO());
				}
				return (CharacterDAO);
			case DAOType.ToDoList:
				if (ToDoListDAO == null)
                {
					ToDoListDAO = (ToDoListDAO)CreateDAO(new ToDoListDAO());
				}
				return (ToDoListDAO);
			case DAOType.Constellation:
				if (ConstellationDAO == null)
                {
					// ConstellationDAO.LoadData reads both constellation tables inside this call,
					// so the returned object already holds its data.
					ConstellationDAO = (ConstellationDAO)CreateDAO(new ConstellationDAO());
				}
				return (ConstellationDAO);
			case DAOType.PlayerIcon:
				if (PlayerIconDAO == null)
				{
					PlayerIconDAO = (PlayerIconDAO)CreateDAO(new PlayerIconDAO());
				}
				return (PlayerIconDAO);
			case DAOType.CGPhotoLock:
				if (CGPhotoLockDAO == null)
				{
					CGPhotoLockDAO = (CGPhotoLockDAO)CreateDAO(new CGPhotoLockDAO());
				}
				return CGPhotoLockDAO;
			case DAOType.StoryCG:
				if (StoryCGDAO == null)
				{
					StoryCGDAO = (StoryCGDAO)CreateDAO(new StoryCGDAO());
				}
				return StoryCGDAO;
            // Vogue is a table DAO here. VogueRequest in GetProxyDAO returns a separate
            // VogueRequestDataDAO, and the two caches are independent.
            case DAOType.Vogue:
                    if (VogueDAO == null)
                    {
                        VogueDAO = (VogueDAO)CreateDAO(new VogueDAO());
                    }
                    return VogueDAO;
            case DAOType.Checked:
                    if (CheckedDAO == null)
                    {
                        CheckedDAO = (CheckedDAO)CreateDAO(new CheckedDAO());
                    }
                    return CheckedDAO;
            // DAOType.AssetBundleTexture maps to AssetBundleDAO.
            case DAOType.AssetBundleTexture:
				    if (AssetBundleDAO == null)
				    {
					    AssetBundleDAO = (AssetBundleDAO)CreateDAO(new AssetBundleDAO());
				    }
					return AssetBundleDAO;
				case DAOType.Notice:
					if (NoticeDAO == null)
					{
						NoticeDAO = (NoticeDAO)CreateDAO(new NoticeDAO());
					}
					return NoticeDAO;
				case DAOType.Audio:
					if (AudioDAO == null)
					{
						AudioDAO = (AudioDAO)CreateDAO(new AudioDAO());
					}
					return (AudioDAO);
				case DAOType.MessagePattern:
				    if(MessagePatternDAO == null)
				    {
					    MessagePatternDAO = (StaticMessagePatternDAO)CreateDAO(new StaticMessagePatternDAO());
				    }
				    return MessagePatternDAO;
                case DAOType.AD:
                    if (ADDAO == null)
                    {
                        ADDAO = (ADDAO)CreateDAO(new ADDAO());
                    }
                    return (ADDAO);
                case DAOType.Tip:
                    if(TipDAO == null)
                    {
                        TipDAO = (TipDAO)CreateDAO(new TipDAO());
                    }
                    return TipDAO;
                case DAOType.MailType:
                    if(MailTypeDAO == null)
                    {
                        MailTypeDAO = (MailTypeDAO)CreateDAO(new MailTypeDAO());
                    }
                    return MailTypeDAO;
				case DAOType.TeachImage:
					if(TeachImageDAO == null)
					{
						TeachImageDAO = (TeachImageDAO)CreateDAO(new TeachImageDAO());
					}
					return TeachImageDAO;
				// DAOType.MarketList maps to MarketDAO.
				case DAOType.MarketList:
					if(MarketDAO == null)
					{
						MarketDAO = (MarketDAO)CreateDAO(new MarketDAO());
					}
					return MarketDAO;
				// Any DAOType value without a case above gets null rather than an exception, so a
				// caller that casts the result must handle null.
				default:
					return null;
				}
	}

	/// <summary>
	/// 取得Proxy型態資料
	/// </summary>
	public static ProxyDAOBase GetProxyDAO(ProxyDAOType type)
    {
		// Uses the same lazy pattern as GetDAO, but instances are built with new alone:
		// ProxyDAOBase declares no LoadData, and nothing here calls RequestMainData. A newly
		// created proxy therefore holds only what its constructor set up until a caller requests
		// its data.
		switch (type)
        {
			// These shared proxy instances can be dropped only by DisposeAllDAO, because
			// DisposeDAO takes a DAOType and has no proxy cases.
			case ProxyDAOType.CharacterCloth:
				if (CharacterClothDAO == null)
                {
					CharacterClothDAO = new CharacterClothDAO();
				}
				return CharacterClothDAO;
			case ProxyDAOType.PlayerData:
				if (PlayerDataDAO == null)
                {
					PlayerDataDAO = new PlayerDataDAO();
				}
				return PlayerDataDAO;
			case ProxyDAOType.HavingTheme:
				if (HavingThemeDAO == null)
                {
					HavingThemeDAO = new HavingThemeDAO();
				}
				return HavingThemeDAO;
			case ProxyDAOType.HavingCloth:
				if (HavingClothDAO == null)
                {
					HavingClothDAO = new HavingClothDAO();
				}
				return HavingClothDAO;
			case ProxyDAOType.ChapterRecord:
				if (ChapterRecordDAO == null)
				{
					ChapterRecordDAO = new ChapterRecordDAO();
				}
				return ChapterRecordDAO;
			case ProxyDAOType.Mail:
				if (MailDAO == null)
                {
					MailDAO = new MailDAO();
				}
				return MailDAO;
			case ProxyDAOType.Friends:
				if (FriendsDAO == null)
                {
					FriendsDAO = new FriendsDAO();
				}
				return FriendsDAO;
			case ProxyDAOType.PlayerTown:
				if (PlayerTownDAO == null)
                {
					PlayerTownDAO = new PlayerTownDAO();
				}
				return PlayerTownDAO;
			case ProxyDAOType.CalendarRecord:
				if (CalendarRecordDAO == null)
                {
					CalendarRecordDAO = new CalendarRecordDAO();
				}
				return CalendarRecordDAO;
			case ProxyDAOType.OutfitMissionRecord:
				if (OutfitMissionRecordDAO == null)
                {
					OutfitMissionRecordDAO = new OutfitMissionRecordDAO();
				}
				return OutfitMissionRecordDAO;
			case ProxyDAOType.PlayerDating:
				if (PlayerDatingRecordDAO == null)
                {
					PlayerDatingRecordDAO = new PlayerDatingRecordDAO();
				}
				return PlayerDatingRecordDAO;
			case ProxyDAOType.AchievementRecord:
				if (AchievementRecordDAO == null)
                {
					AchievementRecordDAO = new AchievementRecordDAO();
				}
				return AchievementRecordDAO;
			case ProxyDAOType.DatingCG:
				if (HaveDatingCGDAO == null)
                {
					HaveDatingCGDAO = new PlayerDatingCGDAO();
				}
				return HaveDatingCGDAO;
			case ProxyDAOType.HavingItem:
				if (HavingItemDAO == null)
                {
					HavingItemDAO = new HavingItemDAO();
				}
				return HavingItemDAO;
			case ProxyDAOType.VogueRequest:
				if (VogueRequestDataDAO == null)
                { 
					VogueRequestDataDAO = new VogueRequestDataDAO();
				}
				return VogueRequestDataDAO;
			case ProxyDAOType.ServerTime:
				if (SeverTimeDAO == null)
                {
					SeverTimeDAO = new ServerTimeDAO();
				}
				return SeverTimeDAO;
				// Unhandled ProxyDAOType values return null.
				default:
					return null;
				}
	}

	/// <summary>
	/// 建立DAO
	/// </summary>
	private static IDAO CreateDAO(IDAO newDAO)
    {
		// Loads before returning, so GetDAO never caches an unloaded DAO. If LoadData throws, the
		// exception passes through GetDAO before the field is assigned, so the field stays null
		// and the next request tries again.
		newDAO.LoadData();
		return newDAO;
	}

	/// <summary>
	/// 釋放DAO
	/// </summary>
	public static bool DisposeDAO(DAOType type)
    {
		// Only six table types are handled: StoryOutfitMission, HideChapter, ClothType, Theme,
		// Calendar and Phone. Any other value, and any type not yet cached, falls through with no
		// change.
		switch (type)
        {
		case DAOType.StoryOutfitMission:
			if (ChapterListDAO != null)
            {
				ChapterListDAO = null;
			}
			break;
		case DAOType.HideChapter:
			if(HideChpaterDAO != null)
				HideChpaterDAO = null;
			break;
		case DAOType.ClothType:
			if (ClothTypeDAO != null)
				ClothTypeDAO = null;
			break;
		case DAOType.Theme:
			if (ThemeDAO != null)
				ThemeDAO = null;
			break;
		case DAOType.Calendar:
			if (CalendarDAO != null)
				CalendarDAO = null;
			break;
		case DAOType.Phone:
			if(PhoneDAO != null)
				PhoneDAO = null;
			break;
		default:
			break;
		}
		// Returns true for every input, whether or not anything was cleared, so the result does
		// not report what happened.
		return true;
	}

	/// <summary>
	/// 釋放所有DAO
	/// </summary>
	public static void DisposeAllDAO()
    {
		// Nulls every cached field, table and proxy DAOs alike. Callers that kept a reference
		// still hold the old object, but the next GetDAO or GetProxyDAO builds a new one, and
		// GetDAO reloads its data.
		PlayerDataDAO = null;
		HavingThemeDAO = null;
		HavingClothDAO = null;
		CharacterClothDAO = null;
		FriendsDAO = null;
		PlayerTownDAO = null;
		PlayerDatingRecordDAO = null;
		PlayerIconDAO = null;
		ConstellationDAO = null;
		AchievementRecordDAO = null;
		ToDoListDAO = null;
		StoryDAO = null;
		ChapterRecordDAO = null;
		HideChpaterDAO = null;
		PhoneDAO = null;
		CharacterDAO = null;
		CGPhotoLockDAO = null;
		TalkStageDAO = null;
		SelectionDataDAO = null;
		DatingSelectionDAO = null;
		DatingAppraisalReactionDAO = null;
		DatingCGDAO = null;
		IntimacyLevelDAO = null;
		OutfitMissionDAO = null;
		ChapterListDAO = null;
		DatingMissionDAO = null;
		OutfitMissionTonalityDAO = null;
		OutfitMissionRecordDAO = null;
		ItemDAO = null;
		ThemeDAO = null;
		MailDAO = null;
		BackgroundDAO = null;
		ClothMainTypeDAO = null;
		ClothTypeDAO = null;
		ClothDAO = null;
		WardrobeStyleDAO = null;
		ShoppingcartDAO = null;
		MerchandiseDAO = null;
		StoreDAO = null;
		StoreClassDAO = null;
		MerchandisePriceDAO = null;
		TownBuildingDAO = null;
		ThemeOutfitPlaceDAO = null;
		CalendarRecordDAO = null;
		CalendarDAO = null;
		ActivityMemoDAO = null;
		ErrorMessageDAO = null;
		HaveDatingCGDAO = null;
		HavingItemDAO = null;
		StoryCGDAO = null;
        VogueDAO = null;
        VogueRequestDataDAO = null;
		CheckedDAO = null;
		SeverTimeDAO = null;
		AssetBundleDAO = null;
		NoticeDAO = null;
		AudioDAO = null;
		MessagePatternDAO = null;
		ADDAO = null;
		TipDAO = null;
		MailTypeDAO = null;
		TeachImageDAO = null;
		MarketDAO = null;
	}
}
