/// <summary>
/// One friend recommended for a visit: a friend who has not logged in for a while (OfflineTime),
/// as GC_PUSH_VISIT_RECOMMOND_FRIEND_LIST sends it. A struct, filled in place in its list.
/// </summary>
public struct UnLoginFriendItem
{
    public ulong Guid;
    public int Level;
    public string Name;
    public int Profession;
    public int OfflineTime;
    public int Viplevel;
    public int PlayerSex;
}
