/// <summary>
/// Pairs a self ID with a target ID, both set by the constructor.
/// </summary>
public class BulletData
{
    public int _selfID;
    public int _targetID;
    public BulletData(int selfID,int targetID)
    {
        _selfID = selfID;
        _targetID = targetID;
    }
}
