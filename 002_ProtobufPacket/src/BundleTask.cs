using System.Collections.Generic;

/// <summary>
/// A batch of assets to load; once all are loaded AssetManager.LoadBundle calls the finish delegate
/// with the task, whose FinishList then holds every unit (assetLoaded null where nothing was found).
/// </summary>
public class BundleTask
{
    public enum BundleType
    {
        UI,
        EFFECT,
        MODEL,
        SOUND,
    }

    public delegate void DelegateFinish(BundleTask task);

    private DelegateFinish m_delFinish;
    private List<BundleTaskUnit> m_WaitList = new List<BundleTaskUnit>();
    private List<BundleTaskUnit> m_FinishList = new List<BundleTaskUnit>();

    public BundleTask(DelegateFinish delFinish)
    {
        m_delFinish = delFinish;
    }

    public List<BundleTaskUnit> WaitList { get { return m_WaitList; } }
    public List<BundleTaskUnit> FinishList { get { return m_FinishList; } }

    public void Add(BundleType type, string name, string tag, bool bUnload)
    {
        m_WaitList.Add(new BundleTaskUnit(type, name, tag, bUnload));
    }

    /// <summary>
    /// The Resources folder of each kind of asset.
    /// </summary>
    public static string GetTypePath(BundleType type)
    {
        switch (type)
        {
            case BundleType.UI: return "Prefab/UI/";
            case BundleType.EFFECT: return "Prefab/Effect/";
            case BundleType.MODEL: return "Prefab/Model/";
            case BundleType.SOUND: return "Sounds/";
        }
        return string.Empty;
    }

    public void OnUnitFinish(BundleTaskUnit unit)
    {
        if (null != unit && m_WaitList.Remove(unit))
        {
            m_FinishList.Add(unit);
        }
        if (m_WaitList.Count == 0 && null != m_delFinish)
        {
            m_delFinish(this);
        }
    }
}
