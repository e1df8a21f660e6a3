/// <summary>
/// A place auto-walk goes to: a scene and a ground position, and for flying mounts the height to
/// fly at.
/// </summary>
public class AutoSearchPoint
{
    public int SceneID;
    public float PosX;
    public float PosZ;
    public bool HaveFlyHeight;
    public float FlyHeight;

    public AutoSearchPoint(int sceneID, float posX, float posZ, bool bHaveFlyHeight = false, float flyHeight = 0f)
    {
        SceneID = sceneID;
        PosX = posX;
        PosZ = posZ;
        HaveFlyHeight = bHaveFlyHeight;
        FlyHeight = flyHeight;
    }
}
