/// <summary>
/// Applies a fly-state change to a player in the scene. A packet whose server id equals the scene
/// id stored in the main-player cache is ignored. Other ids are looked up, and for player or
/// main-player objects a true fly state begins flight while false starts stopping the flight at the
/// packet's x and z. When the object is the main player, the skill bar's mount button is also
/// reset.
/// </summary>
public class GC_FLY_DATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FLY_DATA packet)
    {
        int serverid = packet.serverid;
        bool flystat = packet.flystat;
        float posx = packet.posx;
        float posz = packet.poxz;
        int sceneID = GameManager.PlayerDataPool.CreateMainPlayerCache.m_SceneID;
        if (sceneID == serverid)
        {
            return;
        }
        Games.LogicObj.Obj_Char obj = ObjManager.FindObjCharInScene(serverid);
        if (obj)
        {
            if ((obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER) || (obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_PLAYER))
            {
                Games.LogicObj.Obj_Player objPlayer = obj as Games.LogicObj.Obj_Player;
                if (flystat)
                {
                    objPlayer.BeginFly();
                }
                else
                {
                    objPlayer.StartStopFly(posx, posz);
                }
                if ((SkillBarController.Instance() != null) && (obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER))
                {
                    SkillBarController.Instance().ResetMountButton();
                }
            }
        }
    }
}
