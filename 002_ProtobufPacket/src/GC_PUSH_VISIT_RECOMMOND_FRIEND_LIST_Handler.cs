/*
 * Converts a pushed list of friends to visit into an UnloginFriendList and hands it to the unlogin
 * friend controller for its hot tip. An empty packet list is sent with a null item array.
 */
using System;
using Games.GlobeDefine;

class GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST packet)
    {
        

        UnloginFriendList lstFriend = new UnloginFriendList();
        // LstItemCounter is set to zero and stays zero in this handler, even when items are filled
        // below.
        lstFriend.LstItemCounter = 0;
        lstFriend.LstItem = null;

        int count = packet.friendslist.Count;
        if (count > 0)
        {
            // The array is sized to the packet count, so slot i matches friendslist[i].
            lstFriend.LstItem = new UnLoginFriendItem[count];
            for (int i = 0; i < count; i++)
            {
                ProtobufPacket.FriendInfo info = packet.friendslist[i] as ProtobufPacket.FriendInfo;
                if (info == null)
                {
                    // A non-FriendInfo entry is skipped, and its slot keeps the element type's
                    // default value.
                    continue;
                }

                lstFriend.LstItem[i].Guid = info.guid;
                lstFriend.LstItem[i].Level = info.level;
                lstFriend.LstItem[i].Name = info.name;
                lstFriend.LstItem[i].Profession = info.prof;
                lstFriend.LstItem[i].OfflineTime = info.TimeInfo;
                lstFriend.LstItem[i].Viplevel = info.Viplevel;
                lstFriend.LstItem[i].PlayerSex = info.Playersex;
            }
        }
        
        // 推荐访问好友
        UnloginFriendController.Instance().SetPushHotTipUnloginFriend(lstFriend);
    }
}
