/*
 * Moves the client into a new scene. After checking the scene class against the table, it writes
 * the main player's spawn position, server id and scene into CreateMainPlayerCache. It then
 * updates scene instance data, enters the scene and closes any reconnect tip. Until one report
 * succeeds, each entry also reports the account role on the last server to the platform as a login
 * event.
 */
using UnityEngine;
using Network;
using Games.GlobeDefine;
using ProtobufPacket;

public class GC_ENTER_SCENE_Handler
{
    /// <summary>
    /// Keeps the last creation time sent by the server across scene entries. It stays at this
    /// default until a packet supplies one.
    /// </summary>
    public static long createRoleTime = 1000000000;
    /// <summary>
    /// Cleared once the login report succeeds, after which later scene entries skip the report.
    /// </summary>
    public static bool isNeedSubmitRoleData = true;
    
    public static void ReceivePacket(ProtobufPacket.GC_ENTER_SCENE packet)
    {
        // A scene class of -1, or one missing from the SceneClass table, is ignored before any
        // state changes.
        if (packet.sceneclass == -1)
        {
            return;
        }

        Games.Table.Tab_SceneClass sceneCls = Games.Table.TableManager.GetSceneClassByID(packet.sceneclass, 0);
        if (sceneCls == null)
        {
            return;
        }

        //在此可以处理与场景相关的一些数据
        GameManager.PlayerDataPool.CreateMainPlayerCache.m_fX = packet.posX;
        GameManager.PlayerDataPool.CreateMainPlayerCache.m_fZ = packet.posZ;
        GameManager.PlayerDataPool.CreateMainPlayerCache.m_ServerID = packet.mainplayerserverid;
        GameManager.PlayerDataPool.CreateMainPlayerCache.m_SceneID = packet.sceneclass;
        if (packet.has_shenwutier)
        {
            GameManager.PlayerDataPool.ShenWuTier = packet.shenwutier;
        }

        SceneData.UpdateSceneInst(packet); 

        GameManager.EnterGameScene(packet.sceneclass);
        if (null != UIControllerBase<ReconnectTipController>.Instance())
        {
            UIManager.CloseUI(UIInfo.ReconnectTip);
        }

        if (packet.has_createroletime == true)
        {
            createRoleTime = packet.createroletime;
        }

        if (isNeedSubmitRoleData)
        {
            UserConfigData.AccountRoleData RoleData = UserConfigData.userAccountInfo.GetDataByServerID(PlayerPreferenceData.LastServer);
            if (RoleData != null && LoginData.dicServerList.ContainsKey(PlayerPreferenceData.LastServer))
            {
                string json = SubmitRoleData.CreatRoleInfo((ulong)RoleData.roleGuid, RoleData.name, RoleData.level.ToString(), PlayerPreferenceData.LastServer, LoginData.dicServerList[PlayerPreferenceData.LastServer].serverName, "0", "0", createRoleTime.ToString(), string.Empty);
                // If the JSON is empty, the flag stays set and the next scene entry tries again.
                if (string.IsNullOrEmpty(json) == false)
                {
                    PlatformHelper.OnRoleLogin(json);
                    isNeedSubmitRoleData = false;
                }
            }
        }
    }
}
