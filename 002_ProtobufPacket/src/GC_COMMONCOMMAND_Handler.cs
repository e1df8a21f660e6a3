/*
 * Dispatches a generic server command by type to mission, UI, camera and message-box actions,
 * reading its argument from param[0] where one is needed. A type that reads param is matched only
 * when param is non-empty; with an empty list, that branch is skipped. Three approval types show
 * an OK/Cancel box with custom labels, whose OK runs a MissionManager accept method. Another type
 * asks for approval to open a copy scene, which is handled by OpenCopySceneOK. Unmatched types do
 * nothing.
 */
using ProtobufPacket;
using Games;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;

// 通用命令
public class GC_COMMONCOMMAND_Handler
{
    public static void ReceivePacket(GC_COMMONCOMMAND packet)
    {
        if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.MissionCommand && packet.param.Count > 0)
        {
            // param[0] is passed as is to MissionManager.MisItemClickOpt.
            MissionManager.MisItemClickOpt(packet.param[0]);
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.TransforDurationCommand && packet.param.Count > 0)
        {
            // Without a main player, the duration command is dropped entirely, including the close
            // case.
            if (ObjManager.MainPlayer == null)
            {
                return;
            }
            // A positive duration opens the TransforDuration UI with that value. A value of 0 or
            // less closes the progress window, but only when its controller exists.
            if (packet.param[0] > 0)
            {
                TransforDurationController.ShowUI(packet.param[0]); 
            }
            else
            {
                if (TransforDurationController.Instance())
                {
                    UIManager.CloseUI(UIInfo.TransforDurationProgress); 
                }
            }
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.WeddingCameraModel && packet.param.Count > 0)
        {
            // 婚礼摄影机模式	1--开启 0--关闭	
            WeddingSceneData.ToggleWeddingCamera(packet.param[0] == (int)GloableDefine.ParamOpt.On);
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.ChannelHongBao && packet.param.Count > 0)
        {
            // param[0] is cast to CHANNEL to choose which channel's hongbao tip shows. The chat
            // room's hongbao tip is switched on whatever the channel.
            if (FunctionButtonController.Instance())
            {
                FunctionButtonController.Instance().ShowHongBaoTip((Games.GlobeDefine.CHANNEL)packet.param[0]);
            }
            if (ChatRoomChatController.Instance())
            {
                ChatRoomChatController.Instance().UpdateHongBaoTip(true);
            }
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.WhileFabaoFlyInnerCopyScene)
        {
            MissionManager.MisFlyIdle_FaBaoFly();
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.ApproveToOpenCopyScene)
        {
            // The team's TargetId selects the platform entry whose SubActName fills dictionary
            // text #{77}. With no entry, no prompt is shown.
            Games.Table.Tab_TeamPlatform TeamPlatformInfo = Team.GetTeamPlatfInfo(GameManager.PlayerDataPool.TeamInfo.TargetId);
            if (TeamPlatformInfo == null)
            {
                return;
            }

            string dic = StrDictionary.GetClientDictionaryString("#{77}", TeamPlatformInfo.SubActName);
            // OK runs OpenCopySceneOK; cancel passes null, so declining runs no handler here.
            MessageBoxController.OpenOKCancelBox(dic, 
                string.Empty, 
                OpenCopySceneOK,
                null,
                MessageBoxController.PASSWORD.INVALID); 
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.ApproveToAcceptMisRefineFail)
        {
            // The two custom labels are set before the box opens. The first label goes through
            // GetClientString_WithNameSex, and the second is used as is.
            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(6717)), StrDictionary.GetDicByID(6718));
            // Opens dictionary text 7484 at THIRD priority. OK calls
            // MissionManager.AceptMisRefineFail, and cancel has no callback.
            MessageBoxController.OpenOKCancelBox(7484,
                                MessageBoxController.PRIORITY.THIRD,
                                                 Games.Mission.MissionManager.AceptMisRefineFail,
                                                 null,
                                                 -1,
                                                 -1,
                                                 MessageBoxController.PASSWORD.INVALID);
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.ApproveToAcceptMisCollectFellow)
        {
            // Same pattern as the refine-fail prompt. The labels come from ids 4376 and 4377, the
            // text is 7479, and OK calls AceptMisCollectFlyFellow.
            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(4376)), StrDictionary.GetDicByID(4377));
            MessageBoxController.OpenOKCancelBox(7479,
                                MessageBoxController.PRIORITY.THIRD,
                                                 Games.Mission.MissionManager.AceptMisCollectFlyFellow,
                                                 null,
                                                 -1,
                                                 -1,
                                                 MessageBoxController.PASSWORD.INVALID);
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.NewTreasureMapTip)
        {
            // Nothing changes if the tip is already set. If the treasure object is active, the
            // return below leaves the flag unset.
            if (!PlayerPreferenceData.TreasureTip)
            {
                if (TreasureController.Instance() != null && TreasureController.Instance().m_TreasureObj != null && TreasureController.Instance().m_TreasureObj.activeSelf)
                {
                    return;
                }
                // Set before the treasure, FuLiRoot and function-button red dots refresh, so all
                // three run after the change.
                PlayerPreferenceData.TreasureTip = true;
                if (TreasureController.Instance() != null)
                {
                    TreasureController.Instance().UpdateRedDot();
                }
                if (FuLiRootController.Instance() != null)
                {
                    FuLiRootController.Instance().UpdateRedDot();
                }
                if (FunctionButtonController.Instance() != null)
                {
                    FunctionButtonController.Instance().UpdateFuLiRedDot(); 
                }
            }
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.NewMyTreasureMapTip)
        {
                // Mirrors the NewTreasureMapTip branch, using MyTreasureTip and m_MyTreasureObj
                // instead.
                if (!PlayerPreferenceData.MyTreasureTip)
                {
                    if (TreasureController.Instance() != null && TreasureController.Instance().m_MyTreasureObj != null && TreasureController.Instance().m_MyTreasureObj.activeSelf)
                    {
                        return;
                    }
                    PlayerPreferenceData.MyTreasureTip = true;
                    if (TreasureController.Instance() != null)
                    {
                        TreasureController.Instance().UpdateRedDot();
                    }
                    if (FuLiRootController.Instance() != null)
                    {
                        FuLiRootController.Instance().UpdateRedDot();
                    }
                    if (FunctionButtonController.Instance() != null)
                    {
                        FunctionButtonController.Instance().UpdateFuLiRedDot(); 
                    }
                }
        }
        else if (packet.type == (int)Games.GlobeDefine.GloableDefine.CommandType.ApproveToAcceptMisJiuYangchi)
        {
            // Same pattern again, with labels from ids 4376 and 5452, text 8479, and OK calling
            // OnAcceptMisJiuYangchi.
            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(4376)), StrDictionary.GetDicByID(5452));
            MessageBoxController.OpenOKCancelBox(8479,
                                MessageBoxController.PRIORITY.THIRD,
                                                 Games.Mission.MissionManager.OnAcceptMisJiuYangchi,
                                                 null,
                                                 -1,
                                                 -1,
                                                 MessageBoxController.PASSWORD.INVALID);
        }
    }

    /// <summary>
    /// The OK callback of the #{77} prompt. Only a player who has a team and is its leader gets any
    /// action.
    /// </summary>
    public static void OpenCopySceneOK()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (GameManager.PlayerDataPool.IsHaveTeam()
            && ObjManager.MainPlayer.IsTeamLeader())
        {
            // A team scene id of 184 opens the ShenWuTianJiTa root window instead of requesting
            // the scene from the server.
            if (GameManager.PlayerDataPool.TeamInfo.GetSceneId() == 184)
            { 
                UIManager.ShowUI(UIInfo.ShenWuTianJiTaRoot);            
            }
            else
            {
                // Any other scene id is requested with the team's grade, and the mode is always
                // Difficult1.
                CG_OPEN_COPYSCENE_PAK msg = new CG_OPEN_COPYSCENE_PAK();
                msg.data.SceneID = GameManager.PlayerDataPool.TeamInfo.GetSceneId();
                msg.data.Grade = GameManager.PlayerDataPool.TeamInfo.GetGrade();
                msg.data.Mode = (int)GloableDefine.CopySceneMode.Difficult1;
                msg.SendPacket();
            }
        }
    }    
}
