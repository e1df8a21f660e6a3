/*
 * Handles a private chat message. Unless the content equals dictionary string #{1956} followed by
 * "&bs1", the other party is added to recent contacts. That is the sender when SenderGuid differs
 * from PlayerPreferenceData.LastRoleGUID, and the receiver otherwise. A message with text from a
 * differing sender also raises the new-chat tip. Any non-empty message is then stored in
 * PersonalChatData.
 */
using UnityEngine;
using Games.Item;
using Games.Chat;
using Games.LogicObj;

public class GC_CHAT_PERSONAL_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CHAT_PERSONAL packet)
    {
        // Content that is exactly this dictionary text plus "&bs1" skips contact and tip handling,
        // but is still stored below when it has text.
        if (packet.Content != StrDictionary.GetClientDictionaryString("#{1956}") + "&bs1")
        {
            //更新最近联系人列表
            if (PlayerPreferenceData.LastRoleGUID != packet.SenderGuid)
            {
                if (packet.Content.Length > 0)
                {
                    AutoPlayerData.isThereNewChatMsg = true;
                    if (FunctionButtonController.Instance() != null)
                    {
                        if (RelationController.Instance() != null)
                        {
                            // With the relation window present and its chat window showing, no tip
                            // is raised. With no relation window, the tip is raised.
                            if (!RelationController.Instance().GetChatWindowStatus())
                            {
                                FunctionButtonController.Instance().TryPlayNewChatTipsSound();
                                FunctionButtonController.Instance().SetNewChatTipsStatus(true);
                            }
                        }
                        else
                        {
                            FunctionButtonController.Instance().TryPlayNewChatTipsSound();
                            FunctionButtonController.Instance().SetNewChatTipsStatus(true);
                        }
                    }
                }
                // An empty message still adds the sender as a contact; only the tip requires
                // content.
                Obj_MainPlayer player = ObjManager.MainPlayer;
                if (player != null)
                {
                    player.ReqAddRecentContact(packet.SenderGuid);
                }
                else
                {
                    // Without a main player, the contact request goes straight to the server as a
                    // CG_ADDRECENTCONTACTLIST_PAK.
                    CG_ADDRECENTCONTACTLIST_PAK Msg = new CG_ADDRECENTCONTACTLIST_PAK();
                    Msg.data.guid = packet.SenderGuid;
                    Msg.SendPacket();
                }
            }
            else
            {
                // In this branch an empty message adds no contact, unlike the sender branch above.
                if (packet.Content.Length > 0)
                {
                    Obj_MainPlayer player = ObjManager.MainPlayer;
                    if (player != null)
                    {
                        player.ReqAddRecentContact(packet.ReciverGuid);
                    }
                    else
                    {
                        CG_ADDRECENTCONTACTLIST_PAK Msg = new CG_ADDRECENTCONTACTLIST_PAK();
                        Msg.data.guid = packet.ReciverGuid;
                        Msg.SendPacket();
                    }
                }
            }
        }
        
        if (packet.Content.Length > 0)
        {
            PersonalChatData.PlayerChatData.HandleChat(packet, PlayerPreferenceData.LastRoleGUID, packet.ReciverGuid);
            // SaveClientChatData runs here only when no relation window exists.
            if (RelationController.Instance() == null)
            {
                PersonalChatData.SaveClientChatData();
            }
        }
    }
}
