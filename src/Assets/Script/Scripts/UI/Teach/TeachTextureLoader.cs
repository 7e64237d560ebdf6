/*
 * Loads a guide picture into the UITexture on the same object. teachImageID picks an entry from
 * TeachImageDAO, and that entry's bundle supplies the TeachImage texture once the load callback
 * runs. An id with no entry leaves the texture unchanged.
 */
using UnityEngine;

[RequireComponent (typeof(UITexture))]
public class TeachTextureLoader : MonoBehaviour
{
    UITexture teachImage;
    public int teachImageID;

    private void Awake()
    {
        teachImage = GetComponent<UITexture>();
    }

    private void Start()
    {
        LoadTexture();
    }

    private void LoadTexture()
    {
        TeachImageDAO teachDAO = DAOFactory.GetDAO(DAOType.TeachImage) as TeachImageDAO;
        TeachImageData data = teachDAO.FindImageAssetBundle(teachImageID);

        if (data != null)
        {
            AssetBundleService.Load(data.imageName, (AssetBundleTool tool) =>
                {
                    teachImage.mainTexture = tool.TeachImage;
                });
        }
    }
}
