/*
 * Copies each candidate in the received master and pupil list into a client-side record, then
 * hands the whole list to the find page in one call.
 */
using System.Collections.Generic;

public class GC_MASTERPUPILLBLIST_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MASTERPUPILLBLIST_RET packet)
    {
        // The candidates go to the open find page, which shows those carrying its chosen tags.
        FindMasterAndPupilLogic findLogic = FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns();
        // Nothing happens without a packet or while the find page is not open.
        if (null == packet || null == findLogic)
        {
            return;
        }
        List<MasterLbItemData> list = new List<MasterLbItemData>();
        foreach (ProtobufPacket._MASTERPUPILLBITEM item in packet.lbItems)
        {
            MasterLbItemData data = new MasterLbItemData();
            data.m_PlayerGuid = item.playerGuid;
            data.m_PlayerName = item.playerName;
            data.m_PlayerVipLevel = item.playerViplevel;
            data.m_PlayerLevel = item.playerLevel;
            data.m_PlayerProfession = item.playerProfession;
            data.m_PlayerSex = item.playerRoleSex;
            data.m_PlayerCombatValue = item.playerCombatValue;
            data.m_PlayerGuildGuid = item.playerGuildGuid;
            data.m_PlayerGuildName = item.playerGuildName;
            data.m_IsOnline = item.IsOnline;
            // Tags are copied up to the shorter of the packet's list and the record's array; extra
            // tags are dropped and unfilled slots keep what the new record holds, e.g. 5 tags into
            // a 3-slot array keep only the first 3.
            for (int i = 0; i < item.masterpupilLbs.Count && i < data.m_MasterAndPupilLbs.Length; i++)
            {
                data.m_MasterAndPupilLbs[i] = item.masterpupilLbs[i];
            }
            list.Add(data);
        }
        findLogic.UpdateCurList(list);
    }
}
