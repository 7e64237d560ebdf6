/*
 * Folder prefixes for loading assets, grouped into XML, prefabs, textures, sprite atlases, audio
 * and animation; each ends with a slash so a file name can be appended.
 */
using UnityEngine;

public class GlobalResourcesPath{

	#region XML
	public static string XML = "Xml/";
	#endregion

	#region 預製物

	public static string Prefab = "Prefab/";
	public static string Sprite = "Sprite/";
	
	/// <summary>
	/// Static initializers run in the order written, so Prefab must stay above every path built
	/// from it, giving Prefab/HomePage/ here; reassigning Prefab at runtime does not change these
	/// already built strings.
	/// </summary>
	public static string HomePagePrefab = Prefab   + "HomePage/";
	public static string ChapterlistPrefab = Prefab + "Chapterlist/";
	public static string EffectPrefab = Prefab + "Effect/";
	public static string AwardPrefab = Prefab + "Award/";
	public static string UIPrefab = Prefab + "UI/";
	public static string TestRoomPrefab = Prefab + "TestRoom/";
	public static string ThemePrefab = Prefab + "Theme/";
	public static string MailPrefab = Prefab + "Mail/";
	public static string OutfitBoxPrefab = Prefab + "OutfitBox/";
	public static string DialogPrefab = Prefab + "Dialog/";
	public static string CommunityPrefab = Prefab + "Community/";
	public static string OutfitMissionPrefab = Prefab + "OutfitMission/";
	public static string StoryMissionPrefab = Prefab + "StoryMission/";
	public static string TownPrefab = Prefab + "Town/";
	public static string MonthlyPrefab = Prefab + "Monthly/";
	
	public static string HangerPrefab = Prefab + "Testroom/Hanger/";
	public static string ToDoListPrefab = Prefab + "ToDoList/";
	public static string MuseumPrefab = Prefab + "Museum/";
	public static string VoguePrefab = Prefab + "Vogue/";
	public static string SettingPrefab = Prefab + "Setting/";

    public static string TestsRoomTexture = "Texture/TestsRoom/";
    public static string CGPhoto = "Texture/CG/";
    public static string PhonePhoto = "Texture/Phone/";
    /// <summary>
    /// Avatar_Body and Avatar_Facial point to the same folder.
    /// </summary>
    public static string Avatar_Body = "Texture/Avatar_Diary/";
    public static string Avatar_Facial = "Texture/Avatar_Diary/";
    public static string PlayerInfor = "Texture/PlayerInfor/";
    public static string Story = "Texture/Diary/";
    public static string PhysicalStoreIconTexture = "Texture/PhysicalStore/" ;
    public static string BeginnerGuideTexture = "Texture/BeginnerGuide/";
    public static string VogueTexture = "Texture/Vogue/";
	public static string CommunityTexture = "Texture/Community/";
	public static string OutfitBoxTexture = "Texture/OutfitBox/";
	public static string TownTexture = "Texture/Town/";
	public static string MuseumTexture = "Texture/Museum/";


    /// <summary>
    /// The atlas paths spell out Sprite/ themselves instead of using the Sprite field, so changing
    /// Sprite does not move them.
    /// </summary>
    public static string TestsRoomAtlas = "Sprite/Atlas/TestsRoom/";
    public static string TestRoomClothAtals = "Sprite/Atlas/TestsRoom/Icon/";  
    public static string City = "Sprite/NewAtlas/City/"; 
    public static string MailAtlas = "Sprite/Atlas/Mail/";
    public static string MerchandiseAtlas = "Sprite/Atlas/ShoppingStore/Merchandise/";
    public static string BeginnerGuideAtlas = "Sprite/Atlas/BeginnerGuide/";
	public static string MuseumAtlas = "Sprite/Atlas/Museum/";
    #endregion

    public static string Audio = "Sound/";
    public static string Animation = "Animation/";
    public static string DatingCG = "Texture/DatingCG/";


	/// <summary>
	/// These also build on Prefab and sit below it, so they get the Prefab/ prefix.
	/// </summary>
	public static string IABPrefab = Prefab + "IABMarket/";
	public static string NoticePrefab = Prefab + "Notice/";

	public static string FrameTexture = "Texture/Frame/";

}
