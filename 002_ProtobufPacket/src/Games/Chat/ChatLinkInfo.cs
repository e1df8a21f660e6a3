using ProtobufPacket;

namespace Games.Chat
{
    /// <summary>
    /// A link typed into the chat input: its kind, what it points at (an item or fellow guid, a
    /// title or mount id, a live show id) and the name shown as "[name]" in the input.
    /// </summary>
    public class ChatLinkInfo
    {
        public CG_CHAT.LINKTYPE m_LinkType;
        public object m_LinkParam;
        public string m_LinkName;

        public ChatLinkInfo(CG_CHAT.LINKTYPE linkType, object linkParam, string linkName)
        {
            m_LinkType = linkType;
            m_LinkParam = linkParam;
            m_LinkName = linkName ?? string.Empty;
        }
    }
}
