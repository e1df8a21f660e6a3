using System.Collections.Generic;

/// <summary>
/// What the server says about scenes: the line (instance) of the scene the main player is in, the
/// lines of that scene that are open, and the scenes the player has reached.
/// </summary>
public class SceneData
{
    public static int SceneInst = -1;
    public static List<int> SceneInstList = new List<int>();
    public static List<int> ReachedSceneList = new List<int>();

    public static void UpdateSceneInst(ProtobufPacket.GC_ENTER_SCENE packet)
    {
        SceneInst = packet.sceneinst;
        SceneInstList = new List<int>(packet.sceneactiveinst);
    }

    public static void UpdateReachedScenes(ProtobufPacket.GC_SYNC_REACHEDSCENE packet)
    {
        ReachedSceneList = new List<int>(packet.sceneclassid);
    }
}
