using System.Collections.Generic;
using ProtobufPacket;

namespace Games.Chat
{
    /// <summary>
    /// The chat messages received this session, per channel name (ChatTool.TranslateChannelName),
    /// each channel keeping its newest ChatTool.GetChatHistoryMax messages. It also holds the
    /// loudspeaker and TianQi messages waiting to be shown and the "new message" marks of the
    /// channels that get a red dot.
    /// </summary>
    public class ChatHistory
    {
        private Dictionary<string, List<ChatItem>> m_HistoryInfo = new Dictionary<string, List<ChatItem>>();
        private int m_nNextId = 0;

        private bool m_NewChat_Team = false;
        private bool m_NewChat_Guild = false;
        private bool m_NewChat_Family = false;
        private bool m_NewChat_Tell = false;
        private bool m_NewChat_Anchor = false;

        public Dictionary<string, List<ChatItem>> HistoryInfo
        {
            get { return m_HistoryInfo; }
        }

        /// <summary>The loudspeaker message the banner shows next, or null.</summary>
        public ChatItem CurLoudSpeaker { get; set; }
        /// <summary>The TianQi message the banner shows next, or null.</summary>
        public ChatItem CurTianQi { get; set; }

        public bool NewChat_Team
        {
            get { return m_NewChat_Team; }
            set { m_NewChat_Team = value; NotifyNewChatRed(); }
        }
        public bool NewChat_Guild
        {
            get { return m_NewChat_Guild; }
            set { m_NewChat_Guild = value; NotifyNewChatRed(); }
        }
        public bool NewChat_Family
        {
            get { return m_NewChat_Family; }
            set { m_NewChat_Family = value; NotifyNewChatRed(); }
        }
        public bool NewChat_Anchor
        {
            get { return m_NewChat_Anchor; }
            set { m_NewChat_Anchor = value; NotifyNewChatRed(); }
        }
        public bool NewChat_Tell
        {
            get { return m_NewChat_Tell; }
            set
            {
                m_NewChat_Tell = value;
                NotifyNewChatRed();
                if (null != PlayerData.delegateOnUpdateNewChatTell)
                {
                    PlayerData.delegateOnUpdateNewChatTell();
                }
            }
        }

        void NotifyNewChatRed()
        {
            if (null != PlayerData.delegateOnUpdateNewChatRed)
            {
                PlayerData.delegateOnUpdateNewChatRed();
            }
        }

        public void CleanUp()
        {
            m_HistoryInfo.Clear();
            CurLoudSpeaker = null;
            CurTianQi = null;
            m_NewChat_Team = false;
            m_NewChat_Guild = false;
            m_NewChat_Family = false;
            m_NewChat_Tell = false;
            m_NewChat_Anchor = false;
        }

        /// <summary>
        /// Records one message and hands it to the open chat windows. bFromServer is true for a
        /// GC_CHAT from the server; then a message from a blacklisted player is dropped. Messages
        /// the client builds itself (anchor gift notices) pass false.
        /// </summary>
        public void HandleChat(GC_CHAT packet, bool bFromServer)
        {
            if (null == packet)
            {
                return;
            }
            ChatItem item = new ChatItem();
            item.FillFrom(packet);
            if (bFromServer && item.SenderGuid != ulong.MaxValue
                && null != GameManager.PlayerDataPool.BlackList
                && GameManager.PlayerDataPool.BlackList.IsExist(item.SenderGuid))
            {
                return;
            }
            item.Id = m_nNextId++;
            AddHistory(item);

            if (item.Channel == GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER)
            {
                CurLoudSpeaker = item;
                if (null != LoudSpeakerWindow.Instance())
                {
                    LoudSpeakerWindow.Instance().HandleLoudSpeaker(item);
                }
            }
            else if (item.Channel == GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI)
            {
                CurTianQi = item;
                if (null != LoudSpeakerWindow.Instance())
                {
                    LoudSpeakerWindow.Instance().HandleTianQi(item);
                }
            }

            MarkNewChat(item);

            if (null != ChatFrameController.Instance())
            {
                ChatFrameController.Instance().HandleChat(item);
            }
            if (null != ChatInfoController.Instance())
            {
                ChatInfoController.Instance().HandleChat(item);
            }
            if (null != ChatRoomChatController.Instance())
            {
                ChatRoomChatController.Instance().HandleChat(item);
            }
        }

        /// <summary>
        /// Appends to the channel's list and drops the oldest messages past the channel's cap. A
        /// channel with a cap of 0 keeps nothing.
        /// </summary>
        public void AddHistory(ChatItem item)
        {
            int max = ChatTool.GetChatHistoryMax(item.Channel);
            if (max <= 0)
            {
                return;
            }
            string channelName = ChatTool.TranslateChannelName(item.Channel);
            List<ChatItem> list;
            if (!m_HistoryInfo.TryGetValue(channelName, out list))
            {
                list = new List<ChatItem>();
                m_HistoryInfo.Add(channelName, list);
            }
            list.Add(item);
            if (list.Count > max)
            {
                list.RemoveRange(0, list.Count - max);
            }
        }

        // A message from someone else marks its channel new unless the chat window is showing
        // that channel right now.
        void MarkNewChat(ChatItem item)
        {
            if (null != ObjManager.MainPlayer && item.SenderGuid == ObjManager.MainPlayer.GUID)
            {
                return;
            }
            string channelName = ChatTool.TranslateChannelName(item.Channel);
            if (null != ChatInfoController.Instance() && ChatInfoController.Instance().GetCurChannelName() == channelName)
            {
                return;
            }
            switch (item.Channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    NewChat_Team = true;
                    break;
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    NewChat_Guild = true;
                    break;
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    NewChat_Family = true;
                    break;
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    NewChat_Tell = true;
                    break;
                case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    NewChat_Anchor = true;
                    break;
                default:
                    break;
            }
        }
    }
}
