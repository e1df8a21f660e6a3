/*
 * Static helpers that link the chat UI's tab names and display names to the GC_CHAT channel enum,
 * and that move chat messages between the UI and the network. Other helpers pick per-channel
 * history limits, colour tags, sprites and localized labels. Outgoing text goes through
 * SendChatPacket, which checks the mute time, filters the text, rewrites each link's "[name]" into
 * "<aNamea>" markup, fills a CG_CHAT_PAK and records the text as typed in the send history.
 * Incoming messages are read from the player's chat history by GetChatInfoChannelReceive, which
 * keeps the ones each tab accepts through IsChatInfoChannelReceive and sorts them by descending
 * Id, while TranslateLinkData2String expands each link tag with its type, channel, data and
 * colour. The channel names "Normal", "World" and so on are matched as literal strings by several
 * switches, so a change to one switch needs the matching change in the others.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtobufPacket;

namespace Games.Chat
{
    public class ChatTool
    {
        public static string GMSendColor = string.Empty;

        public ChatTool()
        {
            

        }

        /// <summary>
        /// Maximum number of history entries kept per channel: Guild keeps 30, every other listed
        /// channel keeps 20, and any channel not listed here gets 0.
        /// </summary>
        public static int GetChatHistoryMax(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_WORLD:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return 30;
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    return 20; 
                case GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM:
                    return 20;	
                case GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_GM:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER:
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD:
                    return 20;
                case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    return 20;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps a channel to the string name the other helpers switch on. It is the inverse of
        /// GetChatChannelByName, except that "System" and "GM" have no case there and fall back to
        /// CHANNEL_NORMAL. Unlisted values give an empty string.
        /// </summary>
        public static string TranslateChannelName(GC_CHAT.CHANNELTYPE channel)
        { 
            switch(channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL:
                    return "Normal";
                case GC_CHAT.CHANNELTYPE.CHANNEL_WORLD:
                    return "World";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return "Team";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return "Guild";
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    return "Family";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM:
                    return "System"; 
                // Loudspeaker and Tianqi share one name, so a Tianqi message counts as part of the
                // LoudSpeaker tab.
                case GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER:
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return "LoudSpeaker";  
                case GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM:
                    return "ChatRoom"; 
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    return "Tell";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GM:
                    return "GM";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD:
                    return "SameOriginalWorld"; 
                case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    return "Anchor";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts a UI tab object name to the channel name. Unknown tab names give an empty
        /// string, which IsChatInfoChannelReceive rejects, and ChatRoom and GM have no tab here.
        /// </summary>
        public static string TranslateChannelNameByTab(string szTabName)
        {
            switch (szTabName)
            {
                case "tabchannel10-Normal":
                    return "Normal";
                case "tabchannel02-World":
                    return "World";
                case "tabchannel04-Zhenyan":
                    return "LoudSpeaker";
                case "tabchannel05-Team":
                    return "Team";
                case "tabchannel06-Tell":
                    return "Tell";
                case "tabchannel07-Guild":
                    return "Guild";
                case "tabchannel08-Family":
                    return "Family";
                case "tabchannel09-System":
                    return "System"; 
                case "tabchannel03-tongfu":
                    return "SameOriginalWorld"; 
                case "tabchannel01-Anchor":
                    return "Anchor";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Inverse of TranslateGCChatByTabName. Loudspeaker and Tianqi share one tab, so a round
        /// trip turns CHANNEL_TIANQI into CHANNEL_LOUDSPEAKER. ChatRoom and GM have no tab and give
        /// an empty string.
        /// </summary>
        public static string TranslateTabNameByGCChat(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL:
                    return "tabchannel10-Normal";
                case GC_CHAT.CHANNELTYPE.CHANNEL_WORLD:
                    return "tabchannel02-World";
                case GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER:
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return "tabchannel04-Zhenyan";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return "tabchannel05-Team";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    return "tabchannel06-Tell";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return "tabchannel07-Guild";
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    return "tabchannel08-Family";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM:
                    return "tabchannel09-System";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD:
                    return "tabchannel03-tongfu";
                case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    return "tabchannel01-Anchor";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unknown or empty tab names fall back to CHANNEL_NORMAL rather than failing, so the
        /// result alone cannot tell a bad name from the Normal tab.
        /// </summary>
        public static GC_CHAT.CHANNELTYPE TranslateGCChatByTabName(string szTabName)
        { 
            switch (szTabName)
            {
                case "tabchannel10-Normal":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;
                case "tabchannel02-World":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_WORLD;
                case "tabchannel04-Zhenyan":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER;
                case "tabchannel05-Team":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_TEAM;
                case "tabchannel06-Tell":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_TELL;
                case "tabchannel07-Guild":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_GUILD;
                case "tabchannel08-Family":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY;
                case "tabchannel09-System":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM;
                case "tabchannel03-tongfu":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD;
                case "tabchannel01-Anchor":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR;
                default:
                    return GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;
            }
        }

        /// <summary>
        /// Comparison for List.Sort that orders by descending Id. For Ids 7 and 3 it returns -1, so
        /// 7 sorts first. A null on either side compares as equal.
        /// </summary>
        public static int ChatItemCompare(ChatItem item1, ChatItem item2)
        {
            if (item1 == null || item2 == null)
                return 0;
			if (item1.Id > item2.Id)
                return -1;
			if (item1.Id < item2.Id)
                return 1;
            return 0;
        }

        /// <summary>
        /// 获取接收的消息传给刷新函数
        /// </summary>
        /// <param name="curchannel">当前选中频道</param>
        /// <param name="receive">传出的接收消息</param>
        public static void GetChatInfoChannelReceive(string curchannel, List<ChatItem> receive)
        {
            // A null list is ignored. Otherwise the caller's list is cleared and refilled, so it
            // serves as the output buffer.
            if (receive == null)
                return;
            receive.Clear();
            // Walks every per-key history list in the player's chat history and keeps the messages
            // the current tab accepts, so one tab can collect messages stored under several keys.
            foreach (KeyValuePair<string, List<ChatItem>> pair in GameManager.PlayerDataPool.ChatHistory.HistoryInfo)
            {
                for (int index = 0; index < pair.Value.Count; ++index)
                {
                    if (IsChatInfoChannelReceive(curchannel, pair.Value[index].Channel, pair.Value[index].SenderGuid))
                        receive.Add(pair.Value[index]);
                }
            }
            // Highest Id comes first after merging. List.Sort is not stable, so messages with
            // equal Ids may come out in any order.
            receive.Sort(ChatItemCompare);
        }

		/// <summary>
        /// 判断消息是否需要接收
        /// </summary>
        /// <param name="curchannel">当前选中的频道</param>
        /// <param name="chatchannel">消息的频道</param>
        /// <returns></returns>
        public static bool IsChatInfoChannelReceive(string curchannel, GC_CHAT.CHANNELTYPE chatchannel, ulong PlayerGuid)
        {
			// GM messages appear in every tab except Anchor. They are accepted before the
			// blacklist check, so a blacklisted sender on the GM channel is still shown.
			if(chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_GM && "Anchor" != curchannel)
				return true;
            
            // Blacklisted senders are hidden everywhere except the LoudSpeaker tab.
            if (curchannel != "LoudSpeaker" && GameManager.PlayerDataPool.BlackList.IsExist(PlayerGuid))
                return false;

            switch (curchannel)
            {
                // These six tabs defer to the player's chat settings, which decide which message
                // channels each tab shows. The tab name is first turned into its channel enum.
                case "Normal":
                case "World":
                case "Team":
                case "Guild":
                case "Family":
                case "Tell":
                    return ChatSetupWindow.IsChannelReceive(GetChatChannelByName(curchannel), chatchannel);
                // The System, ChatRoom and SameOriginalWorld tabs show only their own channel.
                case "System":
                    return chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM;
                case "ChatRoom":
                    return chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM;
                case "LoudSpeaker":
                    {
                        // Accepts both Loudspeaker and Tianqi, matching how the name and tab
                        // helpers group them.
                        return chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER || chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI;
                    }
                case "SameOriginalWorld":
                    return chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD;
                case "Anchor":
                    // The Anchor tab shows nothing unless the player's living room ID is above 0.
                    if (GameManager.PlayerDataPool.AnchorLivingRoomID <= 0)
                        return false;
                    return chatchannel == GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR;
                // Any other name shows nothing, including the empty string the translators return
                // for unmapped values.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Picks the chat avatar icon name by profession and sex through Utils.
        /// </summary>
        public static string GetChatHeadPic(int profession, int sex)
        {
            return Utils.GetProfessionHeadIconName_MaleOrFemale(profession, sex);
        }


        /// <summary>
        /// Colour tag for channel text in the chat info panel, in NGUI's [RRGGBB] form. Team, Guild
        /// and the two loudspeaker channels have their own tag, and all others share the default.
        /// </summary>
        public static string GetChatInfoChannelColor(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return "[1265C3]";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return "[C75900]";
                case GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER:
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return "[FF4E00]";
                default:
                    return "[491B0E]";
            }
        }

        /// <summary>
        /// Colour tag for the chat frame. Tianqi uses the eight-digit [RRGGBBAA] form, while
        /// Loudspeaker falls to the default, unlike in GetChatInfoChannelColor.
        /// </summary>
        public static string GetChatFrameChannelColor(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return "[85ADFF]";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return "[F09952]";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return "[FFEB96FF]";
                default:
                    return "[FFFFFF]";
            }
        }

        /// <summary>
        /// Localized channel label from the client string dictionary. Loudspeaker, Tianqi,
        /// ChatRoom, GM and SameOriginalWorld have no entry and give an empty string.
        /// </summary>
        public static string GetChannelDic(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL:
                    return StrDictionary.GetClientDictionaryString("#{201}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_WORLD:
                    return StrDictionary.GetClientDictionaryString("#{200}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return StrDictionary.GetClientDictionaryString("#{202}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return StrDictionary.GetClientDictionaryString("#{203}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    return StrDictionary.GetClientDictionaryString("#{900}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM:
                    return StrDictionary.GetClientDictionaryString("#{204}");
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    return StrDictionary.GetClientDictionaryString("#{1770}");
				case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    return StrDictionary.GetClientDictionaryString("#{8313}");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Turns a channel name into the enum used in packets and in the chat settings. Names
        /// without a case, including "System" and "GM", fall through the break to CHANNEL_NORMAL,
        /// so a message sent with curchannel "System" goes out on the Normal channel.
        /// </summary>
        public static GC_CHAT.CHANNELTYPE GetChatChannelByName(string szChannelName)
        {
            switch (szChannelName)
            {
                case "Normal":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;
                case "World":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_WORLD;
                case "Team":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_TEAM;
                case "Guild":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_GUILD;
                case "Family":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY;
                case "LoudSpeaker":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER;
                case "ChatRoom":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM;
                case "Tell":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_TELL;
                case "SameOriginalWorld":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD;
				case "Anchor":
                    return GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR;
                default:
                    break;
            }
            return GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;
        }

        /// <summary>
        /// 根据当前聊天内容过滤颜色
        /// </summary>
        /// <returns></returns>
        public static string ChatContentFilter(string content)
        {
            // Strips NGUI colour markup from the text. After each removal i is decremented, so the
            // loop re-examines the same position and catches tags that follow one another, such as
            // "[-][-]". Example: "[FF0000]Hi[-]" loses "[FF0000]" at i 0. Then at i 2 the loop
            // finds "[-]" ending at the last index and truncates, giving "Hi".
            for (int i = 0; i < content.Length; i++)
            {
                // Six hex digits in brackets is an [RRGGBB] colour, eight characters in all. When
                // the closing bracket is the last character the string is cut at i. Otherwise the
                // tag is cut out and the two sides are joined.
                if (content[i] == '[' && i + 7 < content.Length && content[i + 7] == ']' && NGUIText.IsHex(content[i + 1]) && NGUIText.IsHex(content[i + 2]) && NGUIText.IsHex(content[i + 3]) && NGUIText.IsHex(content[i + 4]) && NGUIText.IsHex(content[i + 5]) && NGUIText.IsHex(content[i + 6]))
                {
                    if (i + 7 == content.Length - 1)
                        content = content.Substring(0, i);
                    else
                        content = content.Substring(0, i) + content.Substring(i + 7 + 1);
                    --i;
                }
                else if (content[i] == '[' && i + 9 < content.Length && content[i + 9] == ']' && NGUIText.IsHex(content[i + 1]) && NGUIText.IsHex(content[i + 2]) && NGUIText.IsHex(content[i + 3]) && NGUIText.IsHex(content[i + 4]) && NGUIText.IsHex(content[i + 5]) && NGUIText.IsHex(content[i + 6]) && NGUIText.IsHex(content[i + 7]) && NGUIText.IsHex(content[i + 8]))
                {
                    // Eight hex digits is the [RRGGBBAA] form, ten characters in all. It reaches
                    // this branch because in it the eighth character is a hex digit, not the
                    // closing bracket the first branch needs.
                    if (i + 9 == content.Length - 1)
                        content = content.Substring(0, i);
                    else
                        content = content.Substring(0, i) + content.Substring(i + 9 + 1);
                    --i;
                }
                else if (content[i] == '[' && i + 2 < content.Length && content[i + 2] == ']' && content[i + 1] == '-')
                {
                    // Removes [-], the tag that ends the most recent colour.
                    if (i + 2 == content.Length - 1)
                        content = content.Substring(0, i);
                    else
                        content = content.Substring(0, i) + content.Substring(i + 2 + 1);
                    --i;
                }
				// 兼容界面默认颜色关键字标签
				else if (content[i] == '[' && i + 2 < content.Length && content[i + 2] == ']' && content[i+1] == 'c')
                {
                    // Same three-character removal as above, for [c].
                    if (i + 2 == content.Length - 1)
                        content = content.Substring(0, i);
                    else
                        content = content.Substring(0, i) + content.Substring(i + 2 + 1);
                    --i;
                }
                else if (content[i] == '[' && i + 3 < content.Length && content[i + 3] == ']')
                {
                    // Four-character tags are removed when they are [/c] or any two hex digits in
                    // brackets, such as "[1A]" or "[80]". Other four-character bracket text such
                    // as "[ok]" is kept, and the loop moves on.
                    if ((content[i + 1] == '/' && content[i + 2] == 'c') || 
                        NGUIText.IsHex(content[i + 1]) && NGUIText.IsHex(content[i + 2]))
                    {
                        if (i + 3 == content.Length - 1)
                            content = content.Substring(0, i);
                        else
                            content = content.Substring(0, i) + content.Substring(i + 3 + 1);
                        --i;
                    }
                }
            }
            return content;
        }

        /// <summary>
        /// 发送聊天包
        /// </summary>
        /// <param name="content">聊天内容</param>
        /// <param name="curchannel">当前频道</param>
        /// <param name="voice">声音数据</param>
        /// <param name="sendcount">发送条数</param>
        public static void SendChatPacket(string content, string curchannel, byte[] voice = null, int sendcount = 1,
            List<ChatLinkInfo> linkinfo = null, bool bAddSendHistory = true, ulong receiverGuid = ulong.MaxValue,
            string receiverName = "", bool bSendTianQi = false, string anchorUUID="")
        {
            // Mute check: the stored unforbid time is compared with the server time. A muted
            // player gets a notice, and nothing is sent or recorded.
            long forbidtime = PlayerCommonData.GetCommonData64(Games.GlobeDefine.COMMONDATA64.CD64_UNFORBID_TIME);
            if (forbidtime > GameManager.ServerAnsiTime)
            {
                // Remaining minutes come from integer division by 60: 150 left shows 2, and
                // anything under 60 shows 0.
                int left = ((int)forbidtime - GameManager.ServerAnsiTime) / 60;
                Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{5213}", left), false);
                return;
            }
            
            // A private message needs both a receiver GUID other than ulong.MaxValue and a
            // non-empty name. Otherwise the call returns silently without sending or adding
            // history.
            if(curchannel == "Tell")
            {
                if(receiverGuid == ulong.MaxValue || string.IsNullOrEmpty(receiverName))
                {
                    return;
                }
            }

            CG_CHAT_PAK packet = new CG_CHAT_PAK();
            // sContent is the copy that gets filtered and link-rewritten. The unchanged content is
            // what goes into the send history at the end.
            string sContent = content;

			sContent = ChatFilter.StrFilter_Chat(sContent);
            
			// The anchor UUID is set only when the tab name maps to the Anchor channel.
			if( ChatTool.GetChatChannelByName(curchannel) == GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR )
			{
                packet.data.AnchorUUID = anchorUUID;
			}
			
            if (voice != null)
            {
                packet.data.VoiceChat = voice;
                // Voice duration is rounded up to a whole number with a floor of 1: 2.3 becomes 3
                // and 0.2 becomes 1.
                packet.data.VoiceDuration = Mathf.Max(1, Mathf.CeilToInt((float)PlatformHelper.SougouSpeechGetSpeexDuration(voice.Length)));
            }
            // Tianqi has no tab of its own. It is chosen only when sending from LoudSpeaker with
            // bSendTianQi set, and every other case uses the channel for the tab name.
            if (curchannel == "LoudSpeaker" && bSendTianQi)
            {
                packet.data.Channel = (int)GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI;
            }
            else
            {
                packet.data.Channel = (int)ChatTool.GetChatChannelByName(curchannel);
            }
			
            if(linkinfo != null)
            {
                // Each entry adds its type to Link in list order, even when its name is empty or
                // does not appear in the text. It then adds its parameter to the list for its
                // type.
                for (int i = 0; i < linkinfo.Count; i++)
                {
                    if (!string.IsNullOrEmpty(linkinfo[i].m_LinkName))
                    {
                        string show = string.Format("[{0}]", linkinfo[i].m_LinkName);
                        string send = string.Format("<a{0}a>", linkinfo[i].m_LinkName);
                        // Only the first occurrence of "[name]" is rewritten: with name Sword,
                        // "see [Sword] and [Sword]" becomes "see <aSworda> and [Sword]". The
                        // <a...a> form is the one TranslateLinkData2String scans for.
                        if (sContent.Contains(show))
                        {
                            int index = sContent.IndexOf(show);
                            sContent = sContent.Remove(index, show.Length);
                            sContent = sContent.Insert(index, send);
                        }
                    }

                    packet.data.Link.Add((int)linkinfo[i].m_LinkType);
                    // Items, fellows and titles each have their own parameter list. Live show and
                    // mount both append an int to the shared LinkData list, so their values
                    // interleave in link order. Other link types add only their type.
                    if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_ITEM)
                    {
                        ulong guid = (ulong)linkinfo[i].m_LinkParam;  //物品GUID
                        packet.data.LinkItemGuid.Add(guid);
                    }
                    else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_LIVESHOW)
                    {
                        int LivingId = (int)linkinfo[i].m_LinkParam;
                        packet.data.LinkData.Add(LivingId);
                    }
                    else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_FELLOW)   // 宠物
                    {
                        ulong petGuid = (ulong)linkinfo[i].m_LinkParam;
                        packet.data.LinkFellowGuid.Add(petGuid);
                    }
                    else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_TITLE)   // 称号
                    {
                        int titleID = (int)linkinfo[i].m_LinkParam;
                        packet.data.LinkTitleId.Add(titleID);
                    }
                    else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_MOUNT) // 坐骑
                    {
                        int param = (int)linkinfo[i].m_LinkParam;
                        packet.data.LinkData.Add(param);
                    }
                    
                }
            }

            packet.data.Content = sContent;
            packet.data.SendCount = sendcount;
            // The receiver is set only for a Tell, which the earlier guard already required to
            // have both fields. Other channels leave these fields unset.
            if (curchannel == "Tell" && receiverGuid != ulong.MaxValue && !string.IsNullOrEmpty(receiverName))
            {
                packet.data.ReceiverGuid = receiverGuid;
                packet.data.ReceiverName = receiverName;
            }

            packet.SendPacket();

            // History stores the text as the player typed it, before filtering and link rewriting,
            // together with the original link list.
            if( bAddSendHistory )
            {
                GameManager.PlayerDataPool.ChatSendHistory.AddHistory(content, linkinfo);
            }
        }

        /// <summary>
        /// Resends a stored ChatSendItem, ignoring a null item. The resend has no voice, a count of
        /// 1, no Tianqi and no anchor UUID, and it is not added to history again.
        /// </summary>
        public static void SendChatPacket(ChatSendItem item, string curchannel, ulong receiverGuid = ulong.MaxValue,string receiverName="")
        {
            if (null == item)
            {
                return;
            }

            SendChatPacket(item.Content, curchannel, null,1, item.LinkInfo, false, receiverGuid, receiverName, false, string.Empty);
        }

        /// <summary>
        /// 发送GM命令
        /// </summary>
        /// <param name="content"></param>
        public static void SendGMCommand(string content)
        {
            // The first two characters are treated as the command prefix and dropped. Content must
            // be at least two characters long, or Substring throws ArgumentOutOfRangeException.
            CG_GMCMDSTR_PAK packet = new CG_GMCMDSTR_PAK();
            packet.data.cmdstr = content.Substring(2);
            packet.SendPacket();
        }

        /// <summary>
        /// 发送工作人员命令
        /// </summary>
        /// <param name="content"></param>
        public static void SendStaffCommand(string content)
        {
            // Drops a two-character prefix the same way, so content shorter than two characters
            // throws.
            string strCmd = content.Substring(2);
            // "xcp" and "st" act only when the platform debug mode is on. "xcp" sends a
            // leave-copy-scene packet with Param 0, and "st" sets SwordTeam.IsOpenSwordTeam.
            if (PlatformHelper.IsEnableDebugMode())
            {
                if (strCmd == "xcp")
                {
                    CG_LEAVE_COPYSCENE_PAK packet = new CG_LEAVE_COPYSCENE_PAK();
                    packet.data.Param = 0;
                    packet.SendPacket();
                }

                if (strCmd == "st")
                {
                    SwordTeam.IsOpenSwordTeam = true;
                }
            }

            // "userid" and "stid" work regardless of debug mode. They show the last account or the
            // sword team GUID as a centre notice, each guarded against a missing controller or
            // missing data.
            if (strCmd == "userid")
            {
                if (CentreNoticeController.Instance() != null)
                {
                    CentreNoticeController.Instance().Add(PlayerPreferenceData.LastAccount, true);
                }
            }
            else if (strCmd == "stid")
            {
                if (CentreNoticeController.Instance() != null && GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.SwordTeamInfo != null)
                {
                    CentreNoticeController.Instance().Add(GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid.ToString(), true);
                }
            }
        }

        /// <summary>
        /// 获取超链接显示数据长度
        /// </summary>
        /// <param name="type">链接类型</param>
        /// <returns>数据长度</returns>
        public static int GetLinkDataCount(GC_CHAT.LINKTYPE type)
        {
            // Number of LinkData values a link type carries, read from the LinkInfo table row for
            // that type. A missing row gives 0, so that link consumes no data.
            Games.Table.Tab_LinkInfo LinkData = Games.Table.TableManager.GetLinkInfoByID((int)type, 0);
            if (null != LinkData)
            {
                return LinkData.LinkDataCount;
            }

            return 0;
        }

        /// <summary>
        /// 判断超链接数据是否为服务器发送
        /// </summary>
        /// <param name="type">链接类型</param>
        /// <returns>true：需要服务器发送，false：不需要服务器发送</returns>
        public static bool IsChatLinkNeedDownload(GC_CHAT.LINKTYPE type)
        {
            // Item, fellow and title links carry an index into separately downloaded data instead
            // of inline values. These are also the three kinds HandleChatLinkDownload can show.
            return type == GC_CHAT.LINKTYPE.LINK_ITEM 
                || type == GC_CHAT.LINKTYPE.LINK_FELLOW
                || type == GC_CHAT.LINKTYPE.LINK_TITLE;
        }

        /// <summary>
        /// 把聊天超链接数据转成字符串形式
        /// </summary>
        public static void TranslateLinkData2String(ChatItem item, ref string content)
        {
            // Two cursors run alongside the link index. dataIndex walks LinkData by each inline
            // link's table count, and downloadIndex walks LinkDownloadIndex one entry per download
            // link. nStartIndex keeps each search past the tags already rewritten.
            int dataIndex = 0;
            int nStartIndex = 0;
            int downloadIndex = 0;
            // The i-th link type is paired with the i-th "<a...a>" tag in the text. The loop stops
            // early when tags run out or a tag name is empty, and leaves the rest of the text
            // untouched.
            for (int i = 0; i < item.LinkType.Count; ++i)
            {
                int stringStart = content.IndexOf("<a", nStartIndex);
                if (stringStart == -1)
                    break;

                int stringEnd = content.IndexOf("a>", stringStart);
                if (stringEnd == -1)
                    break;

                string tagString = content.Substring(stringStart, stringEnd - stringStart + 2);
                string tagName = content.Substring(stringStart + 2, stringEnd - (stringStart + 2));
                if (string.IsNullOrEmpty(tagString) || string.IsNullOrEmpty(tagName))
                    break;

                GC_CHAT.LINKTYPE linktype = item.LinkType[i];
                // A negative type replaces the tag with its bare name and consumes no data or
                // download index. nStartIndex is not moved, but the removed tag can no longer be
                // found, so the next search reaches the following tag.
                if (linktype < 0)
                {
                    content = content.Substring(0, stringStart) + tagName + content.Substring(stringEnd + 2);
                    continue;
                }

                string translatestring = string.Empty;
                bool addcolor = false;
                // The colour prefix needs a matching LinkColorParam entry. Without one, the link
                // has no colour and no closing [-].
                if (0 <= i && i < item.LinkColorParam.Count)
                {
                    translatestring = ChatTool.GetChatLinkColor(linktype, item.LinkColorParam[i], out addcolor) + "<a,";
                }
                else
                {
                    translatestring = "<a,";
                }
                
                translatestring += string.Format("{0},", (int)linktype);
                translatestring += string.Format("{0},", (int)item.Channel);
                // Download links write their download index and then 1 or 0 for IsLinkOrigin. If
                // LinkDownloadIndex has run out, they write nothing here.
                if (ChatTool.IsChatLinkNeedDownload(linktype))
                {
                    if (0 <= downloadIndex && downloadIndex < item.LinkDownloadIndex.Count)
                    {
                        translatestring += string.Format("{0},{1},", item.LinkDownloadIndex[downloadIndex], item.IsLinkOrigin ? 1 : 0);
                        ++downloadIndex;
                    }
                }
                else
                {
                    // Inline links copy the table's count of values from LinkData, stopping at the
                    // end of the list. The cursor still advances by the full count.
                    int DataCount = GetLinkDataCount(linktype);
                    for (int j = dataIndex; j < dataIndex + DataCount && j < item.LinkData.Count; ++j)
                    {
                        translatestring += string.Format("{0},", item.LinkData[j]);
                    }
                    dataIndex += DataCount;
                }

                // The tag name is the last field, and [-] closes the colour only when
                // GetChatLinkColor opened one. Example: "<aSworda>" on a download link with index
                // 4 and IsLinkOrigin set becomes the colour followed by "<a,T,C,4,1,Sword,a>[-]",
                // where T and C are the link type and channel numbers.
                if(addcolor)
                    translatestring += string.Format("{0},a>[-]", tagName);
                else
                    translatestring += string.Format("{0},a>", tagName);

                content = content.Substring(0, stringStart) + translatestring + content.Substring(stringEnd + 2);

                // The rewritten tag itself begins with "<a" and ends with "a>". The next search
                // therefore starts from its ",a>" so it does not find the same tag again.
                int nStartPos = content.IndexOf(translatestring, stringStart);
                nStartIndex = content.IndexOf(",a>", nStartPos);
            }
        }

        /// <summary>
        /// 把聊天超链接数据转成字符串形式
        /// </summary>
        public static void TranslateLinkData2StringPerChat(ChatItemPersonal item, ref string content)
        {
            // Same expansion as TranslateLinkData2String for personal chat items, except that the
            // channel field is always the literal 8 and negative link types get no special case.
            int dataIndex = 0;
            int nStartIndex = 0;
            int downloadIndex = 0;
            for (int i = 0; i < item.LinkType.Count; ++i)
            {
                int stringStart = content.IndexOf("<a", nStartIndex);
                if (stringStart == -1)
                    break;

                int stringEnd = content.IndexOf("a>", stringStart);
                if (stringEnd == -1)
                    break;

                string tagString = content.Substring(stringStart, stringEnd - stringStart + 2);
                string tagName = content.Substring(stringStart + 2, stringEnd - (stringStart + 2));
                if (string.IsNullOrEmpty(tagString) || string.IsNullOrEmpty(tagName))
                    break;

                GC_CHAT.LINKTYPE linktype = item.LinkType[i];

                string translatestring = string.Empty;
                bool addcolor = false;
                if (0 <= i && i < item.LinkColorParam.Count)
                {
                    translatestring = ChatTool.GetChatLinkColor(linktype, item.LinkColorParam[i], out addcolor) + "<a,";
                }
                else
                {
                    translatestring = "<a,";
                }

                translatestring += string.Format("{0},", (int)linktype);
                translatestring += string.Format("{0},", 8);
                if (ChatTool.IsChatLinkNeedDownload(linktype))
                {
                    if (0 <= downloadIndex && downloadIndex < item.LinkDownloadIndex.Count)
                    {
                        translatestring += string.Format("{0},{1},", item.LinkDownloadIndex[downloadIndex], item.IsLinkOrigin ? 1 : 0);
                        ++downloadIndex;
                    }
                }
                else
                {
                    int DataCount = GetLinkDataCount(linktype);
                    for (int j = dataIndex; j < dataIndex + DataCount && j < item.LinkData.Count; ++j)
                    {
                        translatestring += string.Format("{0},", item.LinkData[j]);
                    }
                    dataIndex += DataCount;
                }

                if (addcolor)
                    translatestring += string.Format("{0},a>[-]", tagName);
                else
                    translatestring += string.Format("{0},a>", tagName);

                content = content.Substring(0, stringStart) + translatestring + content.Substring(stringEnd + 2);

                int nStartPos = content.IndexOf(translatestring, stringStart);
                nStartIndex = content.IndexOf(",a>", nStartPos);
            }
        }

        /// <summary>
        /// 制作聊天超链接
        /// </summary>
        public static object MakeChatLink(CG_CHAT.LINKTYPE type, params object[] param)
        {
            // Returns the boxed value a link carries: the GUID of a valid item or fellow, or the
            // int live show or title ID. It returns null for a parameter count other than one, an
            // invalid or wrongly typed object, or another link type such as LINK_MOUNT.
            if (type == CG_CHAT.LINKTYPE.LINK_ITEM)
            {
                if (param.Length != 1)
                    return null;

                Games.Item.Item item = param[0] as Games.Item.Item;
                if (item == null || !item.IsValid())
                    return null;

                return item.Guid;
            }
            else if (type == CG_CHAT.LINKTYPE.LINK_LIVESHOW)
            {
                if (param.Length != 1)
                {
                    return null;
                }
                // param[0] must be a boxed int, here and for the title ID below. Any other type
                // makes the unboxing cast throw InvalidCastException.
                int LivingId = (int)param[0];
                return LivingId;
            }
            else if (type == CG_CHAT.LINKTYPE.LINK_FELLOW)
            {
                if (param.Length != 1)
                {
                    return null;
                }

                Fellow fellow = param[0] as Fellow;
                if (null == fellow || !fellow.IsValid())
                {
                    return null;
                }
                return fellow.Guid;
            }
            else if (type == CG_CHAT.LINKTYPE.LINK_TITLE)
            {
                if (param.Length != 1)
                {
                    return null;
                }

                int nTitleID = (int)param[0];
                return nTitleID;
            }
            return null;
        }

        #region 聊天超链接相关

        /// <summary>
        /// Shows the tooltip for linked data the server sent back. Only the first present of item,
        /// fellow and title is handled, checked in that order.
        /// </summary>
        public static void HandleChatLinkDownload(GC_CHATLINK_DOWNLOAD pak)
        {
            if (pak == null)
                return;

            if (pak.has_LinkItem)
            {
                Games.Item.Item item = new Games.Item.Item();
                // The item is rebuilt from its protobuf form. Equipment gets the equipment
                // tooltip, and other items get the plain item tooltip.
                Games.Item.ItemTool.BuildFromProtoItem(ref item, pak.LinkItem);
                if (item.IsEquipMent())
                {
                    EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info, null);
                }
                else
                {
                    ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.Info);
                }
            }
            else if( pak.has_LinkFellow )
            {
                Fellow item = new Fellow();
                item.BuildFromProtoFellow(pak.LinkFellow);
                PetTipsController.ShowFellowTips(item, PetTipsController.ShowType.Info);
            }
            else if (pak.has_LinkTitle)
            {
                int titleId = pak.LinkTitle.TitleId;
                string userDef = string.Empty;
                // The user-defined part of a title is optional and is passed as empty when absent.
                if (pak.LinkTitle.has_UserDef)
                    userDef = pak.LinkTitle.UserDef;

                TitleTipsController.ShowTitleTips(titleId, Games.Title.GameTitle.ParseTitleName(titleId, userDef), TitleTipsController.ShowType.Info);
            }
        }

        /// <summary>
        /// 获得超链接颜色
        /// </summary>
        /// <param name="type">链接类型</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public static string GetChatLinkColor(GC_CHAT.LINKTYPE type, int param, out bool addcolor)
        {
            // addcolor starts false and is set only when a colour tag is returned, so callers know
            // whether to close it with [-].
            addcolor = false;
            if (type == GC_CHAT.LINKTYPE.LINK_ITEM)
            {
                int iTypeID = param;
                // For items the parameter is an item type ID. An ID missing from the CommonItem
                // table gives no colour.
                Games.Table.Tab_CommonItem commonItem = Games.Table.TableManager.GetCommonItemByID(iTypeID, 0);
                if (null == commonItem)
                    return string.Empty;

                addcolor = true;
                // Colour 1 uses a fixed tag here instead of the shared item colour string.
                if (commonItem.Color == 1)
                    return "[A8AEB7]";
                return Games.GlobeDefine.ItemColorStr.GetItemColorStr(commonItem.Color);
            }
            else if (type == GC_CHAT.LINKTYPE.LINK_FELLOW)
            {
                // Fellows use the parameter directly as the colour value, with the same special
                // case for 1.
                int nFellowColor = param;
                addcolor = true;
                if (nFellowColor == 1)
                    return "[A8AEB7]";

                return Games.GlobeDefine.ItemColorStr.GetFellowColorStr(nFellowColor);
            }
            else if (type == GC_CHAT.LINKTYPE.LINK_TITLE)
            {
                int nTitleID = param;
                Games.Table.Tab_TitleData commonItem = Games.Table.TableManager.GetTitleDataByID(nTitleID, 0);
                if (null == commonItem)
                    return string.Empty;

                addcolor = true;
                // Titles take the colour string stored in their table row as it is.
                return commonItem.Color;
            }
            else if (type == GC_CHAT.LINKTYPE.LINK_TEAM)
            {
                addcolor = true;
                return "[15B300]";
            }
            else if (type == GC_CHAT.LINKTYPE.LINK_MOUNT)
            {
                addcolor = true;
                return "[CC00FF]";
            }
            // Any other link type has no colour, and addcolor stays false.
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Sprite name for each channel's icon. ChatRoom and unlisted channels give an empty
        /// string.
        /// </summary>
        public static string GetChannelPic(GC_CHAT.CHANNELTYPE channel)
        {
            switch (channel)
            {
                case GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL:
                    return "fujin";
                case GC_CHAT.CHANNELTYPE.CHANNEL_WORLD:
                    return "shijie";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TEAM:
                    return "duiwu";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GUILD:
                    return "bangpai";
                case GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY:
                    return "jiazu";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM:
                    return "xitong";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TELL:
                    return "miyu";
                case GC_CHAT.CHANNELTYPE.CHANNEL_GM:
                    return "gonggao";
                case GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER:
                    return "zhenyan";
                case GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI:
                    return "tianqi";
                case GC_CHAT.CHANNELTYPE.CHANNEL_SAMEORIGINALWORLD:
                    return "tongfu";
                case GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR:
                    return "fensi";
                default:
                    return string.Empty;
            }
        }
    }
}
