/*
 * Drives the panel that shows another player's details. Init_OtherPlayer hands the view-other-role
 * packet to the attribute, equipment, spirits and psychic sub-panels, and rebuilds that player's
 * gem layout and soul body button. A static open type, set by SetOpenType before the panel opens,
 * decides in OnClickCloseWin which window is reopened after closing. The live instance is kept in
 * a static field between Awake and OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtobufPacket;
using Games;
using Games.Item;
using Games.GlobeDefine;

public class OtherRoleViewController : MonoBehaviour
{
    public OtherRoleEquipsLogic m_equipInfos;
    public OtherRoleAttrInfoLogic m_AttrInfos;
    public OtherRoleSpirits m_SpiritsInfos;
    public OtherRolePsychic m_PsychicInfos;

    public UISprite m_SoulBodyBtnPic;
    public UISprite m_SoulBodyBtnQuality;
    public UnityEngine.GameObject m_SoulBodyLock;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null when no panel exists.
    /// </summary>
    private static OtherRoleViewController m_instance;

    /// <summary>
    /// Soul body of the viewed player, rebuilt from the packet and handed to the tips window on
    /// click.
    /// </summary>
    SoulBody m_SoulBodyInfo = new SoulBody();
    /// <summary>
    /// -1 when the packet carries no soul body; OnSoulBodyClick compares this against the
    /// configured opening level.
    /// </summary>
    int m_OtherRoleLevel = -1;
    int m_OtherRoleProfession = -1;

    public enum OPEN_TYPE
    {
        OPEN_TYPE_INVALID = -1,
        OPEN_TYPE_RANK = 0,
        OPEN_TYPE_HEPTADUEL = 1,
        OPEN_TYPE_MASTER = 2,
        OPEN_TYPE_TEAMAPPLICANT = 3,
        OPEN_TYPE_VIPRANK = 4,
        OPEN_TYPE_MYTEAM = 5,
        OPEN_TYPE_NUM,
    };
    /// <summary>
    /// Maps the main player's VIP level to a rank type: entry n is TYPE_VIPCOM_n, covering levels 0
    /// to 18.
    /// </summary>
    private static RANKTYPE [] m_VipRankType = new RANKTYPE[]
    {
        RANKTYPE.TYPE_VIPCOM_0,
        RANKTYPE.TYPE_VIPCOM_1,
        RANKTYPE.TYPE_VIPCOM_2,
        RANKTYPE.TYPE_VIPCOM_3,
        RANKTYPE.TYPE_VIPCOM_4,
        RANKTYPE.TYPE_VIPCOM_5,
        RANKTYPE.TYPE_VIPCOM_6,
        RANKTYPE.TYPE_VIPCOM_7,
        RANKTYPE.TYPE_VIPCOM_8,
        RANKTYPE.TYPE_VIPCOM_9,
        RANKTYPE.TYPE_VIPCOM_10,
        RANKTYPE.TYPE_VIPCOM_11,
        RANKTYPE.TYPE_VIPCOM_12,
        RANKTYPE.TYPE_VIPCOM_13,
        RANKTYPE.TYPE_VIPCOM_14,
        RANKTYPE.TYPE_VIPCOM_15,
        RANKTYPE.TYPE_VIPCOM_16,
        RANKTYPE.TYPE_VIPCOM_17,
        RANKTYPE.TYPE_VIPCOM_18,
    };
    /// <summary>
    /// Static, so it carries the caller's choice from SetOpenType into this panel; OnClickCloseWin
    /// resets it after use.
    /// </summary>
    private static OPEN_TYPE m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;

    #region 缓存及查询操作

    void Awake()
    {
        m_instance = this;
    }

    void OnDestroy()
    {
        m_instance = null;
    }

    /// <summary>
    /// On closing, the relation confirm root is shown again if present, and the equipment panel's
    /// fake object is destroyed.
    /// </summary>
    private void OnDisable()
    {
        if (RelationConfirmLogic.GetRelationConfirmIns() != null)
        {
            RelationConfirmLogic.GetRelationConfirmIns().ShowConfirmRoot(true);
        }

        if (m_equipInfos != null)
        {
            m_equipInfos.DestroyFakeObj();
        }
    }

    public static OtherRoleViewController Instance()
    {
        return m_instance;
    }

    GemData m_OtherGemInfo = new GemData();
    /// <summary>
    /// 当前玩家查看的其他玩家的宝石信息
    /// </summary>
    public GemData OtherPlayerViewGemInfo
    {
        get { return m_OtherGemInfo; }
    }
    #endregion

    #region 其他玩家数据刷新
    public void Init_OtherPlayer(GC_RET_VIEWOTHERROLEINFO info)
    {
        if (info == null)
        {
            return;
        }

        //初始化其它玩家各个面板属性
        if (m_AttrInfos != null)
        {
            m_AttrInfos.InitOtherRoleInfo(info.roleviewinfo, info.pkvalue, info.bindyuanbao, info.yuanbao, 
                info.RefineScore, info.lovername);
        }

        if (m_equipInfos != null)
        {
            // The eleven equipment slots are added in fixed order; an absent slot becomes a null
            // entry rather than being skipped, so list positions stay aligned with slots.
            List<Games.Item.Item> listItem = new List<Games.Item.Item>();
            listItem.Add(BuildItemForEquip(info.equipitem0));
            listItem.Add(BuildItemForEquip(info.equipitem1));
            listItem.Add(BuildItemForEquip(info.equipitem2));
            listItem.Add(BuildItemForEquip(info.equipitem3));
            listItem.Add(BuildItemForEquip(info.equipitem4));
            listItem.Add(BuildItemForEquip(info.equipitem5));
            listItem.Add(BuildItemForEquip(info.equipitem6));
            listItem.Add(BuildItemForEquip(info.equipitem7));
            listItem.Add(BuildItemForEquip(info.equipitem8));
            listItem.Add(BuildItemForEquip(info.equipitem9));
            listItem.Add(BuildItemForEquip(info.equipitem10));
            m_equipInfos.InitOtherRoleEquipInfo(
                listItem, info.BodyId, info.FaceId, info.HairId, info.WeaponId, info.TalismanId,
                info.WeaponRefineVisual, info.roleviewinfo.profession, info.PlayerSex, info.roleviewinfo.combatValue,
                info.viplevel, info.playername, info.roleviewinfo.Level, info.WeaponPolishVisual, info.BodyColorEffectVisual);

            m_OtherGemInfo.CleanUp();
            int gemCount = info.gemid.Count;
            // Gem ids are packed 4 per equipment slot for 11 slots, at index i * 4 + j. For
            // example, slot 2 gem 3 reads index 11. Indices past the packet's gem list are
            // skipped, and a missing slot level defaults to 0.
            for (int i = 0; i < 11; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    int idx = i * 4 + j;
                    if (idx < 0 || idx >= gemCount)
                        continue;

                    int gemID = info.gemid[idx];

                    int slotlevel = 0;
                    if(idx < info.GemSlotLevel.Count)
                        slotlevel = info.GemSlotLevel[idx];

                    m_OtherGemInfo.SetGemId(i, j, gemID, 0);
                    m_OtherGemInfo.SetGemSlotLevel(i, j, slotlevel);
                }               
            }
        }

        // Unlike the attribute and equipment panels, the spirits and psychic panels are used
        // without a null check.
        m_SpiritsInfos.SetData(info);

        m_PsychicInfos.SetData(info);

        //魂体
        if (info.SoulBody.Count > 0)
        {
            m_OtherRoleLevel = info.roleviewinfo.Level;
            m_OtherRoleProfession = info.roleviewinfo.profession;
            // Below the configured opening level the button shows the lock and blank sprites, and
            // the soul body is not rebuilt from the packet.
            if (m_OtherRoleLevel < Games.GlobeDefine.GlobeVar._GameConfig.m_OpenSoulBodyLevel)
            {
                m_SoulBodyLock.SetActive(true);

                m_SoulBodyBtnPic.spriteName = string.Empty;
                m_SoulBodyBtnQuality.spriteName = string.Empty;
            }
            else
            {
                m_SoulBodyLock.SetActive(false);

                m_SoulBodyInfo.BuildFromProtoSoulBody(info.SoulBody[0]);
                m_SoulBodyBtnPic.spriteName = SoulBodyTool.GetSoulBodyIcon(m_SoulBodyInfo);
                m_SoulBodyBtnQuality.spriteName = SoulBodyTool.GetSoulBodyQualityIcon(m_SoulBodyInfo);
            }
        }
        else
        {
            m_OtherRoleLevel = -1;
            m_SoulBodyInfo = new SoulBody();
            m_SoulBodyLock.SetActive(true);
            m_SoulBodyBtnPic.spriteName = string.Empty;
            m_SoulBodyBtnQuality.spriteName = string.Empty;
        }
    }

    /// <summary>
    /// Converts one packet equipment item into a client item, returning null for an empty slot.
    /// </summary>
    Games.Item.Item BuildItemForEquip(_ITEM protoItem)
    {
        if (protoItem == null)
        {
            return null;
        }

        Games.Item.Item item = new Games.Item.Item();
        Games.Item.ItemTool.BuildFromProtoItem(ref item, protoItem);
        return item;
    }
    #endregion
  
    public void OnClickCloseWin()
    {
        UIManager.CloseUI(UIInfo.ViewOtherPlayerRoot);

        if (m_oPenType == OPEN_TYPE.OPEN_TYPE_RANK)
        {
            RankWindow.ShowRankWindow(1);
        }
        else if (m_oPenType == OPEN_TYPE.OPEN_TYPE_VIPRANK)
        {
            if (ObjManager.MainPlayer == null)
            {
                return ;
            }

            // A VIP level outside the table's 0–18 range closes the panel without reopening a rank
            // window.
            if (ObjManager.MainPlayer.VipLevel < 0 || ObjManager.MainPlayer.VipLevel >= m_VipRankType.Length)
            {
                return;
            }

            RankWindow.ShowRankWindow((int)m_VipRankType[ObjManager.MainPlayer.VipLevel]);
        }
        else if (OPEN_TYPE.OPEN_TYPE_HEPTADUEL == m_oPenType)
        {
            UIManager.ShowUI(UIInfo.PKOnline, null, null);
        }
        else if (OPEN_TYPE.OPEN_TYPE_MASTER == m_oPenType)
        {
            UIManager.ShowUI(UIInfo.MasterRoot, null, null);
        }
        else if (OPEN_TYPE.OPEN_TYPE_TEAMAPPLICANT == m_oPenType)
        {
            TeamController.ShowDefaultTab(TeamController.TeamTab.TeamTab_ApplicantInfo);
        }
        else if (OPEN_TYPE.OPEN_TYPE_MYTEAM == m_oPenType)
        {
            TeamController.ShowDefaultTab(TeamController.TeamTab.TeamTab_TeamInfo);
        }

        m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;
    }

    public static void SetOpenType(OPEN_TYPE opentype)
    {
        m_oPenType = opentype;
    }

    /// <summary>
    /// Views below the soul body opening level, including the -1 set when no soul body came, show
    /// notice 8771 instead of the tips.
    /// </summary>
    public void OnSoulBodyClick()
    {
        if (m_OtherRoleLevel < Games.GlobeDefine.GlobeVar._GameConfig.m_OpenSoulBodyLevel)
        {
            Utils.CentreNotice(8771, false);
            return;
        }

        SoulBodyTipsController.Show(m_SoulBodyInfo, false, m_OtherRoleProfession);
    }
}
