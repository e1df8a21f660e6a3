/*
 * Shows pending join applications on a fixed set of row widgets and passes approve, reject and
 * report clicks to the main player as requests. Whenever the panel is enabled, or another panel
 * asks for a refresh, it hides every row and then fills rows from the reserve member dictionary in
 * its enumeration order, skipping invalid entries. A static instance is set in Awake and cleared
 * in OnDestroy, so rows and other panels can reach the panel only while it exists.
 */
using UnityEngine;
using System.Collections.Generic;

using Games.GlobeDefine;
using Games.LogicObj;

public class FamilyApplyLogic : MonoBehaviour
{
    // 帮派成员显示列表
    public FamilyMemberItem[] m_FamilyMember = null;

    // 家族对话框 可能会造成内存里残余对象
    private static FamilyApplyLogic m_Instance = null;
    public static FamilyApplyLogic Instance()
    {
        return m_Instance;
    }
    // 初始化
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
        UpdateFamilyMemberData();
    }

    //*********************************通用方法**********************************//

    // 更新帮派申请成员数据
    public void UpdateFamilyMemberData()
    {
        // Every row is hidden first, so rows left over from an earlier, longer list are not shown
        // with old data.
        for (int i = 0; i < m_FamilyMember.Length; i++)
        {
            if (null != m_FamilyMember[i])
            {
                m_FamilyMember[i].gameObject.SetActive(false);
            }
        }
        Obj_MainPlayer myPlayer = ObjManager.MainPlayer;
        // Without a main player the rows stay hidden and nothing is filled.
        if (null == myPlayer)
        {
            return;
        }
        int nCount = 0;
        Dictionary<ulong, FamilyMember>.Enumerator e = GameManager.PlayerDataPool.FamilyInfo.FamilyReserveMemberList.GetEnumerator();
        while (e.MoveNext())
        {
            FamilyMember item = e.Current.Value;
            if (item.IsValid())
            {
                // Applicants past the number of rows are counted but get no row: with 4 rows and 6
                // valid applicants, the last 2 are not shown.
                if (nCount < m_FamilyMember.Length)
                {
                    showFamilyMember(m_FamilyMember[nCount], item, nCount); // 在面板上的帮派成员数据
                }
                nCount++;
            }
        }
    }
    
    public void showFamilyMember(FamilyMemberItem familyMemberItem, FamilyMember familyMember, int index)
    {
        // A null row or member, or an index at or past GlobeVar.FAMILY_MAX_MEMBER, leaves that row
        // as it is.
        if (familyMemberItem == null || familyMember == null || index >= GlobeVar.FAMILY_MAX_MEMBER)
        {
            return;
        }

        familyMemberItem.UpdateInfo(familyMember, index);
    }

    public void OnClickAgreeReserveMember(FamilyMemberItem familyMemberItem)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        // The value 1 marks approval; the reject path below sends 0 together with the report flag.
        ObjManager.MainPlayer.ReqApproveFamilyMember(familyMemberItem.Guid, 1, false);
    }

    public void OnClickDisagreeReserveMember(FamilyMemberItem familyMemberItem, bool isReport = false)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        // isReport is true only when the row's report button is used, so a plain reject sends
        // false.
        ObjManager.MainPlayer.ReqApproveFamilyMember(familyMemberItem.Guid, 0, isReport);
        
    }
}
