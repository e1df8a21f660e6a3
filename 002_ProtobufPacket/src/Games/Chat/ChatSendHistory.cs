using System.Collections.Generic;

namespace Games.Chat
{
    /// <summary>
    /// The last messages the player sent, oldest first, so one can be sent again. Sending a text
    /// already in the history moves it to the end instead of keeping it twice.
    /// </summary>
    public class ChatSendHistory
    {
        public const int MAX_HISTORY = 10;

        private List<ChatSendItem> m_SendHistoryInfo = new List<ChatSendItem>();

        public List<ChatSendItem> SendHistoryInfo
        {
            get { return m_SendHistoryInfo; }
        }

        public void AddHistory(string content, List<ChatLinkInfo> linkinfo)
        {
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            m_SendHistoryInfo.RemoveAll(delegate(ChatSendItem old) { return old.Content == content; });

            ChatSendItem item = new ChatSendItem();
            item.Content = content;
            if (null != linkinfo)
            {
                item.LinkInfo.AddRange(linkinfo);
            }
            m_SendHistoryInfo.Add(item);
            if (m_SendHistoryInfo.Count > MAX_HISTORY)
            {
                m_SendHistoryInfo.RemoveAt(0);
            }
        }

        public void CleanUp()
        {
            m_SendHistoryInfo.Clear();
        }
    }
}
