using Assets.Script.DataAccess;
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(DAONetworkLoader))]
/// <summary>
/// An abstract class that contains a collection of <see cref="ICheckStrategy"/> of a scene.
/// </summary>
public abstract class AbstractCheckScene : MonoBehaviour
{
    /// <summary>
    /// The DAO loader of the scene.
    /// </summary>
    private DAONetworkLoader daoNetworkLoader;
    /// <summary>
    /// A helper object to record asset bundle names that need to download.
    /// </summary>
    protected AssetBundleCheckVersion assetBundleCheckVersion;
    /// <summary>
    /// A collection of <see cref="ICheckStrategy"/>.
    /// </summary>
    protected List<ICheckStrategy> checkList;

    protected virtual void Awake()
    {
        assetBundleCheckVersion = AssetBundleCheckVersion.Ins;
    }

    /// <summary>
    /// Add a Strategy object which conatins asset bundle names into a collection.
    /// This function is similar to the factory method pattern.
    /// The purpose of this method is for the subclass to add different strategies.
    /// If you want to check other asset bundle names in the subclass,
    /// you can add the <see cref="ICheckStrategy"/> by overriding this method.
    /// </summary>
    protected virtual void CreateCheckList()
    {
        foreach (ProxyDAOType type in daoNetworkLoader.preloadDAOTypes)
        {
            switch (type)
            {
                case ProxyDAOType.HavingCloth:
                    AddCheckStrategy(new CheckHavingClothStrategy());
                    break;
                case ProxyDAOType.DatingCG:
                    AddCheckStrategy(new CheckDatingCGStrategy());
                    break;
                case ProxyDAOType.HavingTheme:
                    AddCheckStrategy(new CheckBackgroundStrategy());
                    break;
            }
        }
        AddCheckStrategy(new CheckSpineStrategy());
        AddCheckStrategy(new CheckItemStrategy());
    }

    /// <summary>
    /// Call this method to start checking procedure.
    /// </summary>
    public void CheckProducel(Action onFinish)
    {
        daoNetworkLoader = GetComponent<DAONetworkLoader>();
        checkList = new List<ICheckStrategy>();
        CreateCheckList();
        ExcuteCheckStrategy();
        if (onFinish != null)
        {
            onFinish();
        }
    }

    protected void AddCheckStrategy(ICheckStrategy strategy)
    {
        checkList.Add(strategy);
    }

    /// <summary>
    /// Excute all checking strategy.
    /// </summary>
    protected void ExcuteCheckStrategy()
    {
        foreach (ICheckStrategy strategy in checkList)
        {
            strategy.ExcutStrategy(assetBundleCheckVersion);
        }
    }

    protected void DisposeAssetsBundle()
    {
    }
}
