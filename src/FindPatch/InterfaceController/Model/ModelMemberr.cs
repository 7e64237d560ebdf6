public interface IModelDAO
{
	SpeakType FindSort(int modelID);
	string FindName(int modelID);
	CharacterData FindCharacterDetail(int modelID);
}
public enum SpeakType
{
	/// <summary>
	/// 男角
	/// </summary>
	Male,

	/// <summary>
	/// 女角
	/// </summary>
	Female,

	/// <summary>
	/// 內心OS
	/// </summary>
	Aside,

	/// <summary>
	/// 旁白
	/// </summary>
	Guest
}
