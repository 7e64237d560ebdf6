/// <summary>
/// Loads the named asset bundle. When it arrives, the texture shows the bundle's StoreIcon, or its
/// DatingCG if there is no store icon; with neither, the texture is left unchanged.
/// </summary>
public class SetAssetBundleTexture : IDialogStategy
{
    private UITexture image ;
    private string bundleName ;

    public SetAssetBundleTexture( UITexture image , string bundleName )
    {
        this.image = image ;
        this.bundleName = bundleName ;
    }

    public void DispalyUI()
    {
        AssetBundleService.Load(bundleName,(tool) =>{
            if(tool.StoreIcon != null )
            {
                image.mainTexture = tool.StoreIcon;
            }
            else if(tool.DatingCG != null)
            {
                image.mainTexture = tool.DatingCG;
            }
        },true);
    }
}
