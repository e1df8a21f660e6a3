/*
 * Updates the shown title of a player in the scene when the server broadcasts a title change. The
 * target is the main player if the guids match, and otherwise another player found by guid; a
 * missing target ends the call. Title id -1 clears the text, and any other id is parsed together
 * with its user-defined part. The title window is refreshed only when the change is the main
 * player's own.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;
using Games.Title;

public class GC_BROADCAST_CURTITLE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BROADCAST_CURTITLE packet)
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        Obj_Player obj = null;
        if (ObjManager.MainPlayer.GUID == packet.PlayerGuid)
        {
            obj = ObjManager.MainPlayer;
        }
        else
        {
            obj = ObjManager.FindOtherPlayerInScene(packet.PlayerGuid);
        }
        if (obj == null)
        {
            return;
        }

        // The main player's title is always applied, but other players' titles are applied only
        // while CD_GUILDCHECK_STARTTIME is 0.
        if (obj.IsMainPlayer()
            || (PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDCHECK_STARTTIME) == 0))
        {
            obj.CurTitleId = packet.TitleId;
            if (packet.TitleId == -1)
            {
                obj.CurTitleContent = string.Empty;
            }
            else
            {
                obj.CurTitleContent = GameTitle.ParseTitleName(packet.TitleId, packet.TitleUserDef);
            }

            if ((obj.HeadInfo != null) && (obj.PlayerHeadInfoLogic != null))
            {
                obj.PlayerHeadInfoLogic.ShowCurTitle(obj.CurTitleId, obj.CurTitleContent);
            }
        }

        if (ObjManager.MainPlayer.GUID == packet.PlayerGuid
            && (TitleWindow.Instance() != null))
        {
            TitleWindow.Instance().UpdateCurTitle();
        }
    }
}
