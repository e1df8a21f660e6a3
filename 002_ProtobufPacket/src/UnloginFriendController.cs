/// <summary>
/// Keeps the friends the server recommends visiting (the "push hot tip"): the last list pushed,
/// with its count of filled rows. Always there, so a push is never lost while no window is open.
/// </summary>
public class UnloginFriendController
{
    private static UnloginFriendController m_Instance = new UnloginFriendController();
    public static UnloginFriendController Instance()
    {
        return m_Instance;
    }

    private UnloginFriendList m_FriendList = new UnloginFriendList();
    public UnloginFriendList FriendList
    {
        get { return m_FriendList; }
    }

    /// <summary>
    /// Keeps the list; LstItemCounter is set to the rows that hold a friend (a guid other than 0).
    /// </summary>
    public void SetPushHotTipUnloginFriend(UnloginFriendList list)
    {
        if (null == list)
        {
            return;
        }
        int nCount = 0;
        if (null != list.LstItem)
        {
            for (int i = 0; i < list.LstItem.Length; i++)
            {
                if (list.LstItem[i].Guid != 0)
                {
                    nCount++;
                }
            }
        }
        list.LstItemCounter = nCount;
        m_FriendList = list;
    }
}
