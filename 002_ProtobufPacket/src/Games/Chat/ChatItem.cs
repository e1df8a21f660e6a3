/*
 * Holds one chat message as the client keeps it. FillFrom fills it from a GC_CHAT packet, copying
 * every field except Id and replacing null strings with empty ones. An absent sender or receiver
 * guid becomes ulong.MaxValue, and an absent voice index becomes -1. IsValid holds only after
 * ChatHistory.HandleChat gives the item its number.
 */
using System.Collections.Generic;
using ProtobufPacket;

namespace Games.Chat
{
    /// <summary>
    /// One received chat message of a channel, copied from GC_CHAT by ChatHistory. Id grows with
    /// every message, so a higher Id is a newer message.
    /// </summary>
    public class ChatItem
    {
        public int Id = -1;
        public GC_CHAT.CHANNELTYPE Channel = GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;
        public string Content = string.Empty;
        /// <summary>
        /// ulong.MaxValue means no sender, and ChatHistory skips its blacklist check for such
        /// messages.
        /// </summary>
        public ulong SenderGuid = ulong.MaxValue;
        public string SenderName = string.Empty;
        public int SenderProfession = -1;
        public int SenderSex = 0;
        public int SenderVip = 0;
        public int SenderTeamId = -1;
        public int SenderLevel = 0;
        public string SenderGuildName = string.Empty;
        public string SenderOriginalWorldName = string.Empty;
        public ulong ReceiverGuid = ulong.MaxValue;
        public string ReceiverName = string.Empty;
        public int AnchorGiftCount = 0;
        /// <summary>Links of the content, one per "&lt;aNAMEa&gt;" marker, in order.</summary>
        public List<GC_CHAT.LINKTYPE> LinkType = new List<GC_CHAT.LINKTYPE>();
        public List<int> LinkData = new List<int>();
        public List<int> LinkDownloadIndex = new List<int>();
        public List<int> LinkColorParam = new List<int>();
        public bool IsLinkOrigin = false;
        /// <summary>Voice clip index, -1 when the message has no voice.</summary>
        public int VoiceIndex = -1;
        public int VoiceDuration = 0;
        public bool IsVoiceOrigin = false;
        public bool VoiceIsPlayed = false;

        /// <summary>A message is usable once it has been numbered by the history.</summary>
        public bool IsValid()
        {
            return Id >= 0;
        }

        /// <summary>
        /// Expects a non-null packet, which ChatHistory.HandleChat checks before calling. Each list
        /// is cleared before it is filled, so refilling an item keeps no links from the previous
        /// packet, and Id is left alone.
        /// </summary>
        public void FillFrom(GC_CHAT packet)
        {
            // The cast has no range check, so a channel number with no enum name stays as an
            // unnamed value.
            Channel = (GC_CHAT.CHANNELTYPE)packet.Channel;
            Content = packet.Content ?? string.Empty;
            // Testing has_SenderGuid keeps an absent guid apart from a sent 0; an absent guid
            // becomes ulong.MaxValue.
            SenderGuid = packet.has_SenderGuid ? packet.SenderGuid : ulong.MaxValue;
            SenderName = packet.SenderName ?? string.Empty;
            SenderProfession = packet.SenderProfession;
            SenderSex = packet.SenderSex;
            SenderVip = packet.VipLevel;
            SenderTeamId = packet.SenderTeamId;
            SenderLevel = packet.Level;
            SenderGuildName = packet.GuildName ?? string.Empty;
            SenderOriginalWorldName = packet.SenderOriginalWorldName ?? string.Empty;
            ReceiverGuid = packet.has_ReceiverGuid ? packet.ReceiverGuid : ulong.MaxValue;
            ReceiverName = packet.ReceiverName ?? string.Empty;
            AnchorGiftCount = packet.AnchorGiftCount;
            LinkType.Clear();
            // Each link entry is cast to LINKTYPE one at a time instead of being added as a range.
            for (int i = 0; i < packet.Link.Count; i++)
            {
                LinkType.Add((GC_CHAT.LINKTYPE)packet.Link[i]);
            }
            LinkData.Clear();
            LinkData.AddRange(packet.LinkData);
            LinkDownloadIndex.Clear();
            LinkDownloadIndex.AddRange(packet.LinkDownloadIndex);
            LinkColorParam.Clear();
            LinkColorParam.AddRange(packet.LinkColorParam);
            IsLinkOrigin = packet.IsLinkOrigin;
            // An absent voice index becomes -1, so a sent index of 0 still counts as a voice clip.
            VoiceIndex = packet.has_VoiceIndex ? packet.VoiceIndex : -1;
            VoiceDuration = packet.VoiceDuration;
            IsVoiceOrigin = packet.IsVoiceOrigin;
            // The packet does not carry this flag, so every filled message starts unplayed.
            VoiceIsPlayed = false;
        }
    }
}
