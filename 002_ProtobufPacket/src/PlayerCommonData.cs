using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// The main player's common data kept by the server: CD_MAX_NUM_DATA ints (COMMONDATA),
/// CD_MAX_NUM_DATA64 longs (COMMONDATA64) and CF_MAX_NUM_FLAG flags (COMMONFLAG), each read by
/// its index. An index out of range reads 0 / false.
/// </summary>
public partial class PlayerCommonData
{
    private static int[] m_CommonData = new int[(int)COMMONDATA.CD_MAX_NUM_DATA];
    private static long[] m_CommonData64 = new long[(int)COMMONDATA64.CD_MAX_NUM_DATA64];
    private static bool[] m_CommonFlag = new bool[(int)COMMONFLAG.CF_MAX_NUM_FLAG];
    // Flags asked of the server and not yet answered, oldest first.
    private static Queue<COMMONFLAG> m_AskedFlags = new Queue<COMMONFLAG>();

    public static int GetCommonData(COMMONDATA nIndex)
    {
        int i = (int)nIndex;
        return (i >= 0 && i < m_CommonData.Length) ? m_CommonData[i] : 0;
    }

    public static long GetCommonData64(COMMONDATA64 nIndex)
    {
        int i = (int)nIndex;
        return (i >= 0 && i < m_CommonData64.Length) ? m_CommonData64[i] : 0;
    }

    public static bool GetCommondFlag(COMMONFLAG nIndex)
    {
        int i = (int)nIndex;
        return (i >= 0 && i < m_CommonFlag.Length) && m_CommonFlag[i];
    }

    /// <summary>
    /// Asks to set a flag the player controls (a first click seen, a setting). The client's copy
    /// takes the value at once so the screens do not wait for the answer; the ask stays queued
    /// until the server answers it (HandlePacket).
    /// </summary>
    public static void AskSetCommonFlag(COMMONFLAG nIndex, bool bValue)
    {
        int i = (int)nIndex;
        if (i < 0 || i >= m_CommonFlag.Length)
        {
            return;
        }
        m_CommonFlag[i] = bValue;
        m_AskedFlags.Enqueue(nIndex);
    }
}
