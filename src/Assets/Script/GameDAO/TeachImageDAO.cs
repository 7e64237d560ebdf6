/*
 * Loads teaching images under "static_teach_image" and lists them or finds one by image ID.
 * LoadData must run first, because the constructor leaves imageList null.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess;

public class TeachImageDAO : IDAO 
{
    private TeachImageList imageList;

    public TeachImageDAO() : base()
    {
    }

    public void LoadData()
    {
        imageList = DAOStaticService.Get<TeachImageList>("static_teach_image");
    }

    public List<TeachImageData> GetAllTeachImage()
    {
        // Returns the DAO's own list, not a copy.
        return imageList.allData;
    }

    public TeachImageData FindImageAssetBundle(int id)
    {
        TeachImageData data = imageList.allData.Find(e => e.imageID == id);
        if (data == null)
        {
            return null;
        }
        return data;
    }
}
