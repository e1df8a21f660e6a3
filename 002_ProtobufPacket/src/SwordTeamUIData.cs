/*
 * Two team panels share one layout routine: SwordTeamViewLogic shows the local player's own team
 * from GameManager.PlayerDataPool, and SwordTeamTargetViewLogic shows a SwordTeam passed in as the
 * UIManager load parameter. Each keeps a static instance from Awake to OnDestroy and blanks its
 * header labels on enable. On update it clears every slot, closes the menu, writes the header,
 * then fills slots with the chief first and the other valid members after. Clicking a slot toggles
 * its selection and, for another player, moves the shared SwordTeamMemberMenu next to it, fills
 * its target fields and shows it. The target panel also stores a static open type that picks which
 * rank window its close button opens.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class SwordTeamViewLogic : MonoBehaviour
{
    /// <summary>
    /// Slots in display order; the array length caps how many members are shown and drives the menu
    /// placement.
    /// </summary>
    public SwordTeamMemberItem[] m_SwordTeamMember;
    public UILabel m_SwordTeamName;
    public UILabel m_SwordTeamScore;
    public UILabel m_PlaceInGroup;
    public UISprite m_GroupSprite;
    public SwordTeamMemberMenu m_Menu;

    /// <summary>
    /// Currently selected slot, or null; clicking the same slot again clears it.
    /// </summary>
    private SwordTeamMemberItem m_curSelectItem;

    private static SwordTeamViewLogic m_Instance = null;

    public static SwordTeamViewLogic Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        // Set in Awake, not OnEnable, so Instance() keeps returning this panel while it is
        // disabled, until it is destroyed.
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        // Only header text is blanked here; slots keep their contents until
        // UpdateSwordTeamMemberData runs.
        m_curSelectItem = null;
        m_SwordTeamName.text = string.Empty;
        m_SwordTeamScore.text = string.Empty;
        m_GroupSprite.spriteName = string.Empty;
        m_PlaceInGroup.text = string.Empty;
    }

    void OnDisable()
    {
        // Closing the panel also closes its menu and drops the selection, so a reopened panel
        // starts with nothing selected.
        if (null != m_Menu && m_Menu.gameObject.activeSelf)
        {
            m_Menu.OnCancel();
        }
        if (m_curSelectItem != null)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
        }
    }

    public void OnExitSwordTeamClick()
    {
        if (ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqLeavSwordTeam();
        }        
    }

    public void OnFastJoinTeamClick()
    {
        Obj_MainPlayer MainPlayer = ObjManager.MainPlayer;
        if (null == MainPlayer)
        {
            return;
        }

        //1.一键组队邀请
        foreach (KeyValuePair<ulong, SwordTeamMember> item in GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList)
        {
            SwordTeamMember swordteamMemberInfo = item.Value;
            // Skips the local player and invalid entries, then sends one invite per remaining
            // member.
            if (MainPlayer.GUID == swordteamMemberInfo.Guid)
            {
                continue;
            }

            if (swordteamMemberInfo.IsValid() == false)
            {                
                continue;
            }

            MainPlayer.ReqInviteTeam(swordteamMemberInfo.Guid, 0);
        }
    }

    public void UpdateSwordTeamMemberData()
    {
        // All slots are emptied first, so slots beyond the member count stay empty after the
        // refill.
        for (int i = 0; i < m_SwordTeamMember.Length; ++i)
        {
            if (null != m_SwordTeamMember[i])
            {
                m_SwordTeamMember[i].CleanUp();
            }			
        }

        if (m_Menu != null && m_Menu.gameObject.activeSelf)
        {
            m_Menu.OnCancel();
        }

        // Without a main player the slots stay cleared and the header is not updated.
        Obj_MainPlayer pPlayer = ObjManager.MainPlayer;
        if (null == pPlayer)
        {
            return;
        }
        m_SwordTeamName.text = StrDictionary.GetClientDictionaryString("#{6857}", GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamName);
        // Score, grade sprite and place are written only when all three widgets are assigned.
        if (m_SwordTeamScore != null && m_GroupSprite != null && m_PlaceInGroup != null)
        {
            m_SwordTeamScore.text = StrDictionary.GetClientDictionaryString("#{2512}", GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamScore);
            m_GroupSprite.spriteName = BigWorldPVPData.GetBWPPGradeName(GameManager.PlayerDataPool.SwordTeamInfo.Group);
            // PlaceInGroup is zero-based, with -1 or less meaning none: -1 leaves the label blank,
            // 0 shows 1, 4 shows 5.
            m_PlaceInGroup.text = GameManager.PlayerDataPool.SwordTeamInfo.PlaceInGroup <= -1 ? string.Empty
                                : StrDictionary.GetClientDictionaryString("#{7144}", GameManager.PlayerDataPool.SwordTeamInfo.PlaceInGroup + 1);
        }
        // The chief goes first, at slot 0, when present and valid; an invalid chief is skipped and
        // slot 0 goes to the next member.
        int nIndex = 0;
        ulong swordteamChiefGuid = GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamChiefGuid;
        if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList.ContainsKey(swordteamChiefGuid))
        {
            SwordTeamMember swordteamMember = GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList[swordteamChiefGuid];
            if (swordteamMember.IsValid() && nIndex >= 0 && nIndex < m_SwordTeamMember.Length)
            {
                showSwordTeamMember(m_SwordTeamMember[nIndex], swordteamMember, nIndex);
                nIndex++;
            }
            
        }
        // Remaining members follow in dictionary enumeration order, skipping the chief and invalid
        // entries, until nIndex reaches the slot count; with 3 slots and 5 valid members, the
        // chief takes slot 0 and the first two others take slots 1 and 2.
        foreach (KeyValuePair<ulong, SwordTeamMember> item in GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList)
        {
            if (item.Key == swordteamChiefGuid)
            {
                continue;
            }
            else
            {
                SwordTeamMember swordteamMember = item.Value;
                if (swordteamMember.IsValid() && nIndex >= 0 && nIndex < m_SwordTeamMember.Length)
                {
                    showSwordTeamMember(m_SwordTeamMember[nIndex], swordteamMember, nIndex);
                    nIndex++;
                }
            }
        } 
    }

    public void showSwordTeamMember(SwordTeamMemberItem swordteamMemberItem, SwordTeamMember swordteamMember, int index)
    {
        // Indexes at or past GlobeVar.SWORDTEAM_MAX_MEMBER are also refused, so any slots beyond
        // that limit stay empty.
        if (null == swordteamMemberItem || null == swordteamMember || index >= GlobeVar.SWORDTEAM_MAX_MEMBER)
        {
            return;
        }

        swordteamMemberItem.UpdateInfo(swordteamMember, index);
    }

    public void OnSwordTeamMemberClick(SwordTeamMemberItem item)
    {
        if (null == m_Menu)
        {
            return;
        }

        Obj_MainPlayer pPlayer = ObjManager.MainPlayer;
        if (null == pPlayer)
        {
            return;
        }
        if (null == item)
        {
            return;
        }

        // Any previous selection is unhighlighted and the menu closed before deciding, so a second
        // click on the same slot only deselects it.
        if (null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);

            m_Menu.OnCancel();
        }

        if (m_curSelectItem == item)
        {
            m_curSelectItem = null;
            return;
        }
        else
        {
            m_curSelectItem = item;

            m_curSelectItem.EnableHighlight(true);
            // Your own slot or an empty slot stays selected but opens no menu.
            if (item.Guid == ObjManager.MainPlayer.GUID || item.Guid == ulong.MaxValue)//自己或空位
            {
                return;
            }
            // The menu sits over the neighbouring slot: the one to the right, or the one to the
            // left for the last slot.
            int nNextIndex = GetNextIndex(m_curSelectItem.Index);
            UpdateMenuPos(nNextIndex);
            // Target fields are set before OnShowTeamMenu, whose guid check and the menu's
            // OnEnable lookup read them.
            m_Menu.m_Guid = item.Guid;
            m_Menu.m_PlayerName = item.PlayerName;
            m_Menu.m_Profession = item.Profession;
            m_Menu.OnShowTeamMenu();
        }
    }

    /// <summary>
    /// With 5 slots, index 0 gives 1, index 3 gives 4 and index 4 gives 3.
    /// </summary>
    private int GetNextIndex(int curIndex)
    {
        if (curIndex == m_SwordTeamMember.Length - 1)
        {
            curIndex--;
        }
        else
        {
            curIndex++;
        }
        return curIndex;
    }

    private void UpdateMenuPos(int index)
    {
        Vector3 vPos = m_Menu.transform.localPosition;
        // Slots are 186 units apart with index 2 at x 0: index 1 gives -186, index 4 gives 372.
        vPos.x = (index - 2) * 186;
        m_Menu.transform.localPosition = vPos;
    }
    
    public void OnShowTipsClick()
    {
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(6923), string.Empty);
    }
}



public class SwordTeamTargetViewLogic : MonoBehaviour
{
    public SwordTeamTargetMemberItem[] m_SwordTeamMember;
    public UILabel m_SwordTeamName;
    public UILabel m_SwordTeamScore;
    public UILabel m_PlaceInGroup;
    public UISprite m_GroupSprite;
    public SwordTeamMemberMenu m_Menu;

    private SwordTeamTargetMemberItem m_curSelectItem;

    /// <summary>
    /// Values 0 to 6 each select one rank list in OnClick; -1 opens none.
    /// </summary>
    public enum OPEN_TYPE
    {
        OPEN_TYPE_INVALID = -1,
        TYPE_BWPVPP0 = 0,
        TYPE_BWPVPP1,
        TYPE_BWPVPP2,
        TYPE_BWPVPP3,
        TYPE_BWPVPP4,
        TYPE_BWPVPP5,
        TYPE_BWPVPFINAL,
    }
    /// <summary>
    /// Static so SetOpenType works before the panel exists; OnClick uses it and then resets it to
    /// invalid.
    /// </summary>
    static private OPEN_TYPE m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;
    private static SwordTeamTargetViewLogic m_Instance;


    public static SwordTeamTargetViewLogic Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        m_curSelectItem = null;
        m_SwordTeamName.text = string.Empty;
        m_SwordTeamScore.text = string.Empty;
        m_GroupSprite.spriteName = string.Empty;
        m_PlaceInGroup.text = string.Empty;

        
    }

    void OnDisable()
    {
        if (null != m_Menu && m_Menu.gameObject.activeSelf)
        {
            m_Menu.OnCancel();
        }
        if (m_curSelectItem != null)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
        }
    }


	public void OnClick () {
        // Closes this panel first, then opens the rank window for the stored open type, if any.
        UIManager.CloseUI(UIInfo.SwordTeamTargetRoot);
        if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP0)
        {
            RankWindow.ShowRankWindow((int)ERankType.ALLSWORDTEAM);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP1)
        {
            RankWindow.ShowRankWindow((int)ERankType.RACEREGION1);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP2)
        {
            RankWindow.ShowRankWindow((int)ERankType.RACEREGION2);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP3)
        {
            RankWindow.ShowRankWindow((int)ERankType.RACEREGION3);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP4)
        {
            RankWindow.ShowRankWindow((int)ERankType.RACEREGION4);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPP5)
        {
            RankWindow.ShowRankWindow((int)ERankType.RACEREGION5);
        }
        else if (m_oPenType == OPEN_TYPE.TYPE_BWPVPFINAL)
        {
            RankWindow.ShowRankWindow((int)ERankType.SWORDTEAMFINALPVP);
        }
        // Reset so a later close without a new SetOpenType opens no rank window.
        m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;
	}

    static public void SetOpenType(OPEN_TYPE opentype)
    {
        m_oPenType = opentype;
    }

    public static void ShowSwordTeamTargetUI(SwordTeam tarInfo)
    {
        // The team goes in as the UIManager load parameter and comes back to OnShowUI.
        UIManager.ShowUI(UIInfo.SwordTeamTargetRoot, OnShowUI, tarInfo);
    }
    /// <summary>
    /// Static callback that reaches the panel through m_Instance; it ignores failed loads and a
    /// parameter that is not a SwordTeam.
    /// </summary>
    public static void OnShowUI(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        SwordTeam swordteamInfo = param as SwordTeam;
        if (m_Instance != null && null != swordteamInfo)
        {
            m_Instance.UpdateSwordTeamMemberData(swordteamInfo);
        }
    }

    /// <summary>
    /// Same fill order as the own-team panel, but from the given team; a null team leaves the
    /// current display untouched.
    /// </summary>
    public void UpdateSwordTeamMemberData(SwordTeam tarInfo)
    {
        if (tarInfo == null)
        {
            return;
        }
        for (int i = 0; i < m_SwordTeamMember.Length; ++i)
        {
            if (null != m_SwordTeamMember[i])
            {
                m_SwordTeamMember[i].CleanUp();
            }
        }

        if (m_Menu != null && m_Menu.gameObject.activeSelf)
        {
            m_Menu.OnCancel();
        }

        m_SwordTeamName.text = StrDictionary.GetClientDictionaryString("#{6857}", tarInfo.SwordTeamName);
        if (m_SwordTeamScore != null && m_GroupSprite != null && m_PlaceInGroup != null)
        {
            m_SwordTeamScore.text = StrDictionary.GetClientDictionaryString("#{2512}", tarInfo.SwordTeamScore);
            m_GroupSprite.spriteName = BigWorldPVPData.GetBWPPGradeName(tarInfo.Group);
            m_PlaceInGroup.text = tarInfo.PlaceInGroup <= -1 ? string.Empty
                                : StrDictionary.GetClientDictionaryString("#{7144}", tarInfo.PlaceInGroup + 1);
        }
        int nIndex = 0;
        ulong swordteamChiefGuid = tarInfo.SwordTeamChiefGuid;
        if (tarInfo.SwordTeamMemberList.ContainsKey(swordteamChiefGuid))
        {
            SwordTeamMember swordteamMember = tarInfo.SwordTeamMemberList[swordteamChiefGuid];
            if (swordteamMember.IsValid() && nIndex >= 0 && nIndex < m_SwordTeamMember.Length)
            {
                showSwordTeamMember(m_SwordTeamMember[nIndex], swordteamMember, nIndex);
                nIndex++;
            }

        }
        foreach (KeyValuePair<ulong, SwordTeamMember> item in tarInfo.SwordTeamMemberList)
        {
            if (item.Key == swordteamChiefGuid)
            {
                continue;
            }
            else
            {
                SwordTeamMember swordteamMember = item.Value;
                if (swordteamMember.IsValid() && nIndex >= 0 && nIndex < m_SwordTeamMember.Length)
                {
                    showSwordTeamMember(m_SwordTeamMember[nIndex], swordteamMember, nIndex);
                    nIndex++;
                }
            }
        } 
    }
    public void showSwordTeamMember(SwordTeamTargetMemberItem swordteamMemberItem, SwordTeamMember swordteamMember, int index)
    {
        if (null == swordteamMemberItem || null == swordteamMember || index >= GlobeVar.SWORDTEAM_MAX_MEMBER)
        {
            return;
        }

        swordteamMemberItem.UpdateInfo(swordteamMember, index);
    }
    /// <summary>
    /// Same selection toggle and menu placement as the own-team panel, for target slots, reusing
    /// GetNextIndex and UpdateMenuPos below.
    /// </summary>
    public void OnSwordTeamMemberClick(SwordTeamTargetMemberItem item)
    {
        if (null == m_Menu)
        {
            return;
        }

        Obj_MainPlayer pPlayer = ObjManager.MainPlayer;
        if (null == pPlayer)
        {
            return;
        }
        if (null == item)
        {
            return;
        }

        if (null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);

            m_Menu.OnCancel();
        }

        if (m_curSelectItem == item)
        {
            m_curSelectItem = null;
            return;
        }
        else
        {
            m_curSelectItem = item;

            m_curSelectItem.EnableHighlight(true);
            if (item.Guid == ObjManager.MainPlayer.GUID || item.Guid == ulong.MaxValue)//自己或空位
            {
                return;
            }
            int nNextIndex = GetNextIndex(m_curSelectItem.Index);
            UpdateMenuPos(nNextIndex);
            m_Menu.m_Guid = item.Guid;
            m_Menu.m_PlayerName = item.PlayerName;
            m_Menu.m_Profession = item.Profession;
            m_Menu.OnShowTeamMenu();
        }
    }

    private int GetNextIndex(int curIndex)
    {
        if (curIndex == m_SwordTeamMember.Length - 1)
        {
            curIndex--;
        }
        else
        {
            curIndex++;
        }
        return curIndex;
    }

    private void UpdateMenuPos(int index)
    {
        Vector3 vPos = m_Menu.transform.localPosition;
        vPos.x = (index - 2) * 186;
        m_Menu.transform.localPosition = vPos;
    }

    public void OnShowTipsClick()
    {
        // Shows a different help string from the own-team panel's tips button.
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(7128), string.Empty);
    }
}
