/// <summary>
/// One asset of a BundleTask: what to load and, once loaded, the asset.
/// </summary>
public class BundleTaskUnit
{
    public BundleTask.BundleType type;
    public string name;
    public string tag;
    public bool bUnload;
    public UnityEngine.Object assetLoaded = null;

    public BundleTaskUnit(BundleTask.BundleType _type, string _name, string _tag, bool _bUnload)
    {
        type = _type;
        name = _name;
        tag = _tag;
        bUnload = _bUnload;
    }

    public string Path
    {
        get { return BundleTask.GetTypePath(type) + name; }
    }
}
