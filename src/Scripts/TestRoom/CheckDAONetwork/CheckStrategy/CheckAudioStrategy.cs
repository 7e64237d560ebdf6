/*
 * Adds the name of every track from the audio DAO's music list to the asset-bundle checker, with
 * no filtering of empty names.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess;

public class CheckAudioStrategy : ICheckStrategy
{
    private List<int> audioList;

    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        AudioDAO audioDAO = (AudioDAO)DAOFactory.GetDAO(DAOType.Audio);
        foreach (AudioDataStruct audio in audioDAO.GetAllMusicList())
        {
            assetBundleChecker.AddAssetBundleName(audio.audioName);
        }
    }
}
