/// <summary>
/// Rebuilds the stored guild war result from the packet and refreshes related UI. The result is
/// cleaned, reward ids are copied, and one member entry is built per member guid; each other
/// parallel list fills its field only when long enough, so short lists leave defaults. Members are
/// sorted by score and ranked from 1, then the main player's entry is moved to the front keeping
/// its rank, so a player ranked 3 is listed first with rank 3. A non-negative result clears the
/// clash info; the result window opens only in scene 0x1a, and war tips and own score are
/// refreshed.
/// </summary>
public class GC_GUILDWAR_RESULT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDWAR_RESULT packet)
    {
        GuildWarResult warResult = GameManager.PlayerDataPool.GuildInfo.m_GuildWarRst;
        warResult.CleanUp();
        warResult.m_nResult = packet.result;
        for (int i = 0; i < packet.rewardid.Count; i++)
        {
            warResult.m_nRewardID.Add(packet.rewardid[i]);
        }
        for (int j = 0; j < packet.memberguid.Count; j++)
        {
            GuildWarMemberStatistic item = new GuildWarMemberStatistic();
            item.m_Guid = packet.memberguid[j];
            if (packet.memberscore.Count > j)
            {
                item.m_nScore = packet.memberscore[j];
            }
            if (packet.memberguildguid.Count > j)
            {
                item.m_GuildGuid = packet.memberguildguid[j];
            }
            if (packet.memberName.Count > j)
            {
                item.m_szName = packet.memberName[j];
            }
            if (packet.membercapture.Count > j)
            {
                item.m_nCapture = packet.membercapture[j];
            }
            if (packet.membercollect.Count > j)
            {
                item.m_nCollect = packet.membercollect[j];
            }
            if (packet.memberkill.Count > j)
            {
                item.m_nKill = packet.memberkill[j];
            }
            if (packet.pozhencount.Count > j)
            {
                item.m_nPozhenCount = packet.pozhencount[j];
            }
            warResult.m_MemberStatisticList.Add(item);
        }
        warResult.SortMemberStatisticByScore(warResult.m_MemberStatisticList);
        GuildWarMemberStatistic stat = null;
        int count = warResult.m_MemberStatisticList.Count;
        for (int k = 0; k < count; k++)
        {
            if ((null != ObjManager.MainPlayer) && (warResult.m_MemberStatisticList[k].m_Guid == ObjManager.MainPlayer.GUID))
            {
                stat = warResult.m_MemberStatisticList[k];
            }
            warResult.m_MemberStatisticList[k].m_nRank = k + 1;
        }
        if (stat != null)
        {
            warResult.m_MemberStatisticList.Remove(stat);
            warResult.m_MemberStatisticList.Insert(0, stat);
        }
        if (warResult.m_nResult >= 0)
        {
            GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.CleanUp();
            if (GameManager.RunningScene == 0x1a)
            {
                UIManager.ShowUI(UIInfo.GuildWarResult, null, null);
            }
        }
        if (null != FunctionButtonController.Instance())
        {
            FunctionButtonController.Instance().UpdateGuildWarTips(false);
        }
        if ((null != GuildWarScoreController.Instance()))
        {
            GuildWarScoreController.Instance().UpdateSelfScore();
        }
        if (packet.isneedtoshowui >= 0 && GameManager.RunningScene == 0x1a)
        {
            UIManager.ShowUI(UIInfo.GuildWarResult, null, null);
        }
    }
}
