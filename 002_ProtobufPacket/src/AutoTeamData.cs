/// <summary>
/// Automatic team matching of the team platform. The state lives on the PlayerData
/// (AutoTeamState, AutoTeamTargetId, TargetMinLv/TargetMaxLv and the two tick counters that
/// Obj_MainPlayer.UpdateAutoTeam counts down); this starts and ends it. The target stays set after
/// the end, so a match can be restarted with it (e.g. moved to the big world).
/// </summary>
public class AutoTeamData
{
    // True while the running match was asked of the big-world server, which must be told on quitting.
    private static bool m_bBigWorld = false;

    /// <summary>
    /// Starts matching on the big-world server for a copy scene (scene class, difficulty grade)
    /// with the given level range and team platform target.
    /// </summary>
    public static void BeginAutoTeam_BW(int nSceneClass, int nGrade, int nMinLv, int nMaxLv, int nTargetId)
    {
        PlayerData data = GameManager.PlayerDataPool;
        data.AutoTeamState = true;
        data.AutoTeamTargetId = nTargetId;
        data.TargetMinLv = nMinLv;
        data.TargetMaxLv = nMaxLv;
        data.StartAutoTeamCountDown();
        // Already in the big world: no more offers to move there.
        data.BigWorldCpySceneWait = 0;
        m_bBigWorld = true;

        CG_ASK_AUTOTEAM_BW_PAK packet = new CG_ASK_AUTOTEAM_BW_PAK();
        packet.data.sceneclass = nSceneClass;
        packet.data.diffcult = nGrade;
        packet.data.targetId = nTargetId;
        packet.data.minLv = nMinLv;
        packet.data.maxLv = nMaxLv;
        packet.SendPacket();
    }

    /// <summary>
    /// Stops matching: no more mercenary or big-world offers; a big-world match is quit on the server.
    /// </summary>
    public static void EndAutoTeam()
    {
        PlayerData data = GameManager.PlayerDataPool;
        data.AutoTeamState = false;
        data.AutoTeamCD = 0;
        data.BigWorldCpySceneWait = 0;
        if (m_bBigWorld)
        {
            m_bBigWorld = false;
            CG_ASK_AUTOTEAM_QUIT_BW_PAK packet = new CG_ASK_AUTOTEAM_QUIT_BW_PAK();
            packet.SendPacket();
        }
    }
}
