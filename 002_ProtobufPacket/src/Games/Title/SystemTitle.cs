/*
 * Two mutable value types, each holding one title slot: an id and a creation time, plus custom
 * text for user-defined titles. Clear sets both numbers to -1, which marks the slot empty. Because
 * these are structs they are copied on assignment, so edits must go through the array element
 * itself, as GameTitle does.
 */
namespace Games.Title
{
    public struct SystemTitle
    {
        private int m_TitleId;
        private int m_CreateTime;

        public SystemTitle(int nTitleId, int nCreateTime)
        {
            m_TitleId = nTitleId;
            m_CreateTime = nCreateTime;
        }

        public int TitleId
        {
            get { return m_TitleId; }
            set { m_TitleId = value; }
        }

        public int CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        public void Clear()
        {
            m_TitleId = -1;
            m_CreateTime = -1;
        }
    }

    /// <summary>
    /// UserDef is the argument that string.Format places into the table's title name.
    /// </summary>
    public struct UserDefTitle
    {
        private int m_TitleId;
        private int m_CreateTime;
        private string m_UserDef;

        public UserDefTitle(int nTitleId, int nCreateTime, string szUserDef)
        {
            m_TitleId = nTitleId;
            m_CreateTime = nCreateTime;
            m_UserDef = szUserDef;
        }

        public int TitleId
        {
            get { return m_TitleId; }
            set { m_TitleId = value; }
        }

        public int CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        public string UserDef
        {
            get { return m_UserDef; }
            set { m_UserDef = value; }
        }

        public void Clear()
        {
            m_TitleId = -1;
            m_CreateTime = -1;
            // Resets to an empty string rather than null, matching the value the GameTitle
            // constructor uses.
            m_UserDef = string.Empty;
        }
    }
}
