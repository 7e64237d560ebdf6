/*
 * Wraps a downloaded AssetBundle and pulls out the asset whose name equals the bundle name, as a
 * Texture or as an AudioClip. Every public texture property goes through the same private getter,
 * so they all return the same asset; the property name only records the caller's purpose.
 */
using UnityEngine;

/// <summary>
/// 下載完成的 AssetBundle: 依用途取出其中與 bundle 同名的資源
/// </summary>
public class AssetBundleTool
{
    private string name;
    private AssetBundle bundle;

    public AssetBundleTool(string name, AssetBundle bundle)
    {
        this.name = name;
        this.bundle = bundle;
    }

    private Texture Texture
    {
        // Calls bundle.Load on every access, with no caching; the 'as' cast yields null when the
        // asset is missing or is not a Texture.
        get { return bundle.Load(name, typeof(Texture)) as Texture; }
    }

    public Texture Background { get { return Texture; } }
    public Texture DatingCG { get { return Texture; } }
    public Texture EndingBackground { get { return Texture; } }
    public Texture EndingText { get { return Texture; } }
    public Texture InternetStoreBackground { get { return Texture; } }
    public Texture InternetStoreIcon { get { return Texture; } }
    public Texture NoticBanner { get { return Texture; } }
    public Texture RunwayIcon { get { return Texture; } }
    public Texture RunwayMagazine { get { return Texture; } }
    public Texture RunwayTopBG { get { return Texture; } }
    public Texture StoreIcon { get { return Texture; } }
    public Texture TeachImage { get { return Texture; } }

    public AudioClip AudioClipSource
    {
        // Same lookup by the bundle's own name, but typed as AudioClip.
        get { return bundle.Load(name, typeof(AudioClip)) as AudioClip; }
    }
}
