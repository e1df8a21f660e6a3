/*
 * Holds the team-arena mercenary state as static data filled from server packets: the list of
 * hireable mercenaries with the hires left, and the mercenaries already in the team. Receiving the
 * hireable list also makes sure the team UI is showing, while the employed list is turned into
 * TeamMember entries and the team controller, if present, is told to refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// 客户端保存有关组队竞技的数据
/// </summary>
public class PVPData
{
    //保存佣兵信息
    public struct MercenaryInfo
    {
        public ulong guid;
        public string name;
        public int relationship;
        public int cost;
        public int level;
        public int pro;
        public int com;

        /// <summary>
        /// _pro comes before _level, matching the order in which ShowMercenaryList passes
        /// profession and level.
        /// </summary>
        public MercenaryInfo(ulong _guid, string _name, int _relationship, int _cost, int _pro, int _level, int _com)
        {
            this.guid = _guid;
            this.name = _name;
            this.relationship = _relationship;
            this.cost = _cost;
            this.pro = _pro;
            this.level = _level;
            this.com = _com;
        }
    }

    /// <summary>
    /// 剩余可雇佣次数
    /// </summary>
    public static int MercenaryTimesLeft { get; set; }

    /// <summary>
    /// 佣兵列表
    /// </summary>
    public static List<PVPData.MercenaryInfo> MercenaryList = new List<MercenaryInfo>();

    /// <summary>
    /// 队伍中已雇佣的成员
    /// </summary>
    public static List<TeamMember> MercenaryEmployedList = new List<TeamMember>();

    /// <summary>
    /// 收到佣兵列表协议
    /// </summary>
    public static void ShowMercenaryList(GC_MERCENARY_LIST_RES msg)
    {
        // The list is rebuilt from per-field packet lists read at the same index, so each must be
        // at least as long as guid.
        MercenaryList.Clear();
        MercenaryTimesLeft = (int)msg.lefttimes;
        for (int i = 0; i < msg.guid.Count; i++)
        {
            MercenaryList.Add(new MercenaryInfo(
                (ulong)msg.guid[i],
                msg.name[i],
                msg.source[i],
                msg.cost[i],
                msg.profession[i],
                msg.level[i],
                msg.combat[i]));
        }

        // With the mercenary window already open, the data is only stored; otherwise
        // ShowMercenaryUI is set and the team UI is switched to its info tab, or opened if its
        // controller is absent.
        if (MercenaryWindow.Instance() != null)//窗口已经打开
        {
            return;
        }

        //窗口没有打开则先打开
        GameManager.PlayerDataPool.ShowMercenaryUI = true;
        if (TeamController.Instance() != null)
        {
            TeamController.Instance().ChangeTeamTab(TeamController.TeamTab.TeamTab_TeamInfo);
        }
        else
        {
            UIManager.ShowUI(UIInfo.Team, null, null);
        }
    }

    /// <summary>
    /// 雇佣请求的回复
    /// </summary>
    public static void SetMercenaryLeftTimes(GC_MERCENARY_LEFTTIMES msg)
    {
        MercenaryTimesLeft = (int)msg.lefttimes;
    }
    
    /// <summary>
    /// 收到当前队伍中佣兵信息列表
    /// </summary>
    public static void ShowMercenaryEmployed(GC_MERCENARY_EMPLOYLIST msg)
    {
        MercenaryEmployedList.Clear();
        for (int i = 0; i < msg.guid.Count; i++)
        {
            // Entries whose guid is ulong.MaxValue are skipped, so the employed list can be
            // shorter than the packet lists.
            if (msg.guid[i] != ulong.MaxValue)
            {
                TeamMember tmpMember = new TeamMember();
                tmpMember.MemType = 1;//佣兵数据的类别为1
                tmpMember.Guid = msg.guid[i];
                tmpMember.MemberName = msg.name[i];
                tmpMember.Level = msg.level[i];
                tmpMember.Profession = msg.profession[i];
                tmpMember.Sex = msg.sex[i];

                tmpMember.BodyId = msg.bodyId[i];
                tmpMember.FaceId = msg.faceId[i];
                tmpMember.HairId = msg.hairId[i];
                tmpMember.WeaponId = msg.weaponId[i];
                tmpMember.TalismanId = msg.talismanId[i];
                tmpMember.WeaponRefineVisual = msg.weaponRefineVisual[i];
                tmpMember.WeaponPolishVisual = msg.weaponPolishVisual[i];
                tmpMember.BodyColorVisuial = msg.bodyColorVisual[i];

                MercenaryEmployedList.Add(tmpMember);
            }
        }
        // The team controller is refreshed only if an instance exists.
        if (MyTeamController.Instance() != null)
        {
            MyTeamController.Instance().UpdateTeamMember();
        }
    }
}
