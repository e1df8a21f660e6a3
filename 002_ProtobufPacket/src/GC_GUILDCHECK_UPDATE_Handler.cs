/*
 * Updates the current title shown for players in the scene from three parallel lists in the
 * packet.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Title;
using System;

public class GC_GUILDCHECK_UPDATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDCHECK_UPDATE packet)
    {
        // The loop stops at the shortest of the three lists, so an object id without a matching
        // title or user definition is skipped.
        for (int i = 0; (i < packet.ObjId.Count) && ((i < packet.TitleId.Count) && (i < packet.UserDef.Count)); i++)
        {
            Obj_Char obj = ObjManager.FindObjCharInScene(packet.ObjId[i]);
            if (obj && obj.IsPlayer())
            {
                Obj_Player player = obj as Obj_Player;
                player.CurTitleId = packet.TitleId[i];
                // A title id of -1 clears the title text instead of parsing a name.
                if (packet.TitleId[i] == -1)
                {
                    player.CurTitleContent = string.Empty;
                }
                else
                {
                    player.CurTitleContent = GameTitle.ParseTitleName(packet.TitleId[i], packet.UserDef[i]);
                }
                // The head display refreshes only when both head objects exist; the stored title
                // changes either way.
                if ((player.HeadInfo != null) && (player.PlayerHeadInfoLogic != null))
                {
                    player.PlayerHeadInfoLogic.ShowCurTitle(player.CurTitleId, player.CurTitleContent);
                }
            }
        }
    }
}
