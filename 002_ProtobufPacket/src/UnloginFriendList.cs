/// <summary>
/// Friends recommended for a visit (GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST): the rows and how many
/// of them are filled.
/// </summary>
public class UnloginFriendList
{
    public UnLoginFriendItem[] LstItem = null;
    public int LstItemCounter = 0;
}
