using System;
using System.Collections.Generic;
using Games.Chat;
using LitJson;
using ProtobufPacket;

/// <summary>
/// The main player's private conversations, kept per role in a JSON file under ChatDataFolder:
/// the messages with each partner, how many of them are unread, and the partner last heard from.
/// </summary>
public class PersonalChatData
{
    public class ChatHistory
    {
        public string OwnerGuid = string.Empty;
        // partner guid -> messages, oldest first
        public Dictionary<string, List<ChatItemPersonal>> Chats = new Dictionary<string, List<ChatItemPersonal>>();
        public Dictionary<string, int> UnreadCount = new Dictionary<string, int>();
        public string NewestGuid = string.Empty;
        public string NewestName = string.Empty;
        public int NewestProfession = -1;
        public int NextID = 0;

        /// <summary>
        /// Keeps a message of the player identified by myGuid; one from the partner counts as
        /// unread until the conversation is read. An open chat window shows it at once.
        /// </summary>
        public void HandleChat(GC_CHAT_PERSONAL packet, ulong myGuid, ulong receiverGuid)
        {
            if (OwnerGuid != myGuid.ToString())
            {
                Clear(myGuid.ToString());
            }

            ChatItemPersonal item = new ChatItemPersonal();
            item.Id = NextID++;
            item.SenderGuid = packet.SenderGuid.ToString();
            item.SenderName = packet.SenderName;
            item.SenderProfession = packet.SenderProfession;
            item.ReceiverGuid = receiverGuid.ToString();
            item.ReceiverName = packet.ReceiverName;
            item.Content = packet.Content;
            foreach (int link in packet.Link)
            {
                item.LinkType.Add((GC_CHAT.LINKTYPE)link);
            }
            item.LinkData.AddRange(packet.LinkData);
            item.LinkDownloadIndex.AddRange(packet.LinkDownloadIndex);
            item.LinkColorParam.AddRange(packet.LinkColorParam);
            item.IsLinkOrigin = packet.IsLinkOrigin;

            bool bFromMe = (packet.SenderGuid == myGuid);
            string partner = bFromMe ? item.ReceiverGuid : item.SenderGuid;
            List<ChatItemPersonal> chat;
            if (!Chats.TryGetValue(partner, out chat))
            {
                chat = new List<ChatItemPersonal>();
                Chats.Add(partner, chat);
            }
            chat.Add(item);

            if (!bFromMe)
            {
                int unread;
                UnreadCount.TryGetValue(partner, out unread);
                UnreadCount[partner] = unread + 1;
                NewestGuid = partner;
                NewestName = item.SenderName;
                NewestProfession = item.SenderProfession;
            }

            // The chat window, when open, lives under the relation window.
            if (null != RelationController.Instance())
            {
                FriendChatLogic chatWindow = RelationController.Instance().GetComponentInChildren<FriendChatLogic>();
                if (null != chatWindow)
                {
                    chatWindow.HandleChat(item);
                }
            }
        }

        /// <summary>
        /// The conversation with a partner, null when there is none; reading it marks it read.
        /// </summary>
        public List<ChatItemPersonal> GetSingleChatList(ulong partnerGuid)
        {
            List<ChatItemPersonal> chat;
            if (!Chats.TryGetValue(partnerGuid.ToString(), out chat))
            {
                return null;
            }
            UnreadCount.Remove(partnerGuid.ToString());
            return chat;
        }

        public void RemoveChatHistory(ulong partnerGuid)
        {
            Chats.Remove(partnerGuid.ToString());
            UnreadCount.Remove(partnerGuid.ToString());
            if (NewestGuid == partnerGuid.ToString())
            {
                NewestGuid = string.Empty;
            }
        }

        /// <summary>
        /// Unread messages from the partner last heard from, for the player myGuid.
        /// </summary>
        public int GetNewestConstractUnreadCount(string myGuid)
        {
            int unread = 0;
            if (OwnerGuid == myGuid && !string.IsNullOrEmpty(NewestGuid))
            {
                UnreadCount.TryGetValue(NewestGuid, out unread);
            }
            return unread;
        }

        /// <summary>
        /// The partner last heard from, for the player myGuid; null when none.
        /// </summary>
        public Relation GetNewestChatRelation(string myGuid)
        {
            ulong guid;
            if (OwnerGuid != myGuid || !ulong.TryParse(NewestGuid, out guid))
            {
                return null;
            }
            Relation relation = new Relation();
            relation.Guid = guid;
            relation.Name = NewestName;
            relation.Profession = NewestProfession;
            return relation;
        }

        private void Clear(string ownerGuid)
        {
            OwnerGuid = ownerGuid;
            Chats.Clear();
            UnreadCount.Clear();
            NewestGuid = string.Empty;
            NewestName = string.Empty;
            NewestProfession = -1;
            NextID = 0;
        }
    }

    public static ChatHistory PlayerChatData = new ChatHistory();

    private static string ChatDataFolder
    {
        get { return AssetManager.UserDataPath + "/ChatData/"; }
    }

    public static void InitDoc()
    {
        Utils.CheckTargetPath(ChatDataFolder);
    }

    public static string GetChatDataFileName()
    {
        return ChatDataFolder + PlayerPreferenceData.LastRoleGUID + ".txt";
    }

    /// <summary>
    /// Loads the role's conversations; a role without a file (or with a broken one) starts with
    /// none.
    /// </summary>
    public static bool ReadClientChatData(string fileName)
    {
        PlayerChatData = new ChatHistory();
        PlayerChatData.OwnerGuid = PlayerPreferenceData.LastRoleGUID.ToString();
        string content = string.Empty;
        if (!Utils.ReadFileString(fileName, ref content))
        {
            return false;
        }
        try
        {
            PlayerChatData = JsonMapper.ToObject<ChatHistory>(content);
            return true;
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("read ChatDataFileName file error :" + fileName + " e: " + e.ToString());
            return false;
        }
    }

    public static void SaveClientChatData()
    {
        Utils.WriteStringToFile(GetChatDataFileName(), JsonMapper.ToJson(PlayerChatData));
    }
}
