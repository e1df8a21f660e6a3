/// <summary>
/// The player's shop bills with other players.
/// </summary>
public partial class PlayerData
{
    private BillRecord m_BillRecord = new BillRecord();
    public BillRecord BillRecord { get { return m_BillRecord; } }

    partial void CleanUpShop()
    {
        m_BillRecord.CleanUp();
    }
}
