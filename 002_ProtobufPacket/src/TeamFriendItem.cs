/*
 * Shows one friend or guild member in the team invite list and lets a team leader invite them.
 * SetData fills the labels and sprites and stores the Guid that OnInviteClick sends with the
 * invite request.
 */
using System;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Chat;

public class TeamFriendItem : MonoBehaviour
{
    public UILabel LabelName;
    public UILabel LabelLevel;
    public UISprite SprVip;
    public UISprite SprHead;
    public UILabel LabelPro;

    UInt64 m_Guid = UInt64.MaxValue;

    /// <summary>
    /// Empties the row and sets m_Guid back to UInt64.MaxValue, so OnInviteClick then does nothing.
    /// </summary>
    void CleanUp()
    {
        m_Guid = UInt64.MaxValue;

        if (LabelName)
            LabelName.text = string.Empty;

        if (LabelLevel)
            LabelLevel.text = string.Empty;

        if (LabelPro)
            LabelPro.text = string.Empty;

        if (SprHead)
            SprHead.spriteName = string.Empty;

        if (SprVip)
            SprVip.spriteName = string.Empty;
    }

    public void SetData(TeamInviteData data)
    {
        m_Guid = data.m_Guid;

        if (LabelName)
            LabelName.text = data.m_szName;

        if (LabelLevel)
            LabelLevel.text = Utils.GetLevelName(data.m_Level);

        if (LabelPro)
        {
            // Professions outside 0 to 4 fall back to 0 for the name label. The head sprite below
            // still gets the raw value.
            int nProfession = data.m_Prof;
            if (nProfession < 0 || nProfession >= 5)
            {
                nProfession = 0;
            }
            LabelPro.text = Utils.GetProfessionName(nProfession);
        }

        if (SprHead)
        {
            SprHead.spriteName = ChatTool.GetChatHeadPic(data.m_Prof, data.m_Sex);
        }

        if (SprVip)
        {
            SprVip.spriteName = VipHelper.GetIconString(data.m_VipLv, false);
        }

    }

    public void OnInviteClick()
    {
        Games.LogicObj.Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player == null)
            return;

        if (!player.IsTeamLeader())
            return;

        // Inviting needs a team leader, a stored Guid and a target other than the player.
        if (m_Guid == UInt64.MaxValue || m_Guid == player.GUID)
            return;

        player.ReqInviteTeam(m_Guid, 0);
    }
}
