using System.Collections.Generic;
using ProtobufPacket;

namespace Games.Chat
{
    /// <summary>
    /// One message of a private conversation, as kept in the personal chat history (and saved in
    /// the per-player chat file). Guids are kept as strings, the form the file uses.
    /// </summary>
    public class ChatItemPersonal
    {
        public int Id = -1;
        public string SenderGuid = string.Empty;
        public string SenderName = string.Empty;
        public int SenderProfession = -1;
        public string ReceiverGuid = string.Empty;
        public string ReceiverName = string.Empty;
        public string Content = string.Empty;
        /// <summary>Links of the content, one per "&lt;aNAMEa&gt;" marker, in order.</summary>
        public List<GC_CHAT.LINKTYPE> LinkType = new List<GC_CHAT.LINKTYPE>();
        public List<int> LinkData = new List<int>();
        public List<int> LinkDownloadIndex = new List<int>();
        public List<int> LinkColorParam = new List<int>();
        public bool IsLinkOrigin = false;

        /// <summary>A message needs a sender to be shown.</summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(SenderGuid);
        }
    }
}
