using System.Collections.Generic;

namespace Games.Chat
{
    /// <summary>
    /// One message the player sent, kept in the send history so it can be sent again: its text and
    /// the links it carried.
    /// </summary>
    public class ChatSendItem
    {
        public string Content = string.Empty;
        public List<ChatLinkInfo> LinkInfo = new List<ChatLinkInfo>();
    }
}
