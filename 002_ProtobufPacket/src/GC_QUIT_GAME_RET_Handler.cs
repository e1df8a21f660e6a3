/*
 * Reacts to the server's quit reply by its quit type. It resets the login selection first, then
 * either enters the login scene or starts a reconnect. Types 3 and 4 stop anchor handling before
 * reconnecting to the big world or the origin server.
 */
using Games.GlobeDefine;

public class GC_QUIT_GAME_RET_Handler
{
    /// <summary>
    /// 返回退出游戏消息
    /// 可能返回的是退出到帐号登录界面
    /// 或者是退出到角色选择界面
    /// quittype:1表示退出到帐号登录界面
    /// quittype:2表示退出到帐号选择界面
    /// 3跨服
    /// 4回原服
    /// </summary>
    public static void ReceivePacket(ProtobufPacket.GC_QUIT_GAME_RET packet)
    {
        if (packet != null)
        {
            // The reset happens first, so types 3 and 4 and unknown values leave the selection at
            // 0.
            LoginController.m_LoginSelect = 0;

            if (packet.quittype == 1)
            {
                // If already in the login scene, the scene is not re-entered and the selection
                // stays 0, but the account info and SDK login are still cleared.
                if (GameManager.RunningScene != ApplicationEnum.LOGINSCENE)
                {
                    LoginController.m_LoginSelect = 1;
                    GameManager.EnterLoginScene();
                }
                // The account info is set to empty strings in both branches of the scene check.
                LoginData.SetAccountInfo(string.Empty, string.Empty);

                //退出账号，需要清除SDK账号信息
                PlatformHelper.SDKLogout();
            }
            else if (packet.quittype == 2)
            {
                LoginController.m_LoginSelect = 2;
                GameManager.EnterLoginScene();
            }
            else if (packet.quittype == 4)//回到原服 提示掉线
            {
                Games.Anchor.AnchorManager.AnchorHandleStop();


                ReconnectTipController.ReconnectOrgServer();
            }
            else if (packet.quittype == 3)//通知玩家跨服 进行登录
            {
                Games.Anchor.AnchorManager.AnchorHandleStop();
                // The big-world ip and port from the packet are used only on this path.
                ReconnectTipController.ShowBigWorldConnect(packet.bigworldip, packet.bigworldport);
            }
        }
    }
}
