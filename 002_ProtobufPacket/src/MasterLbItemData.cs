/*
 * Holds one player's profile fields for the master-and-pupil list and tag panel.
 */
using UnityEngine;

public class MasterLbItemData
{
    public ulong m_PlayerGuid = 0;
    public string m_PlayerName;
    public string m_PlayerPicUrl;
    public int m_PlayerVipLevel = 0;
    public int m_PlayerLevel;
    public int m_PlayerProfession = 0;
    public int m_PlayerSex = 0;
    public int m_PlayerCombatValue = 0;
    public ulong m_PlayerGuildGuid = 0;
    public string m_PlayerGuildName;
    public bool m_IsOnline;
    /// <summary>
    /// There are thirty label id slots; the tag panel shows only slots whose id has a table row.
    /// </summary>
    public int[] m_MasterAndPupilLbs = new int[30];
}
