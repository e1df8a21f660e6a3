/*
 * Drives a heads-up panel for the player that the main player has selected, plus a comparer that
 * orders title-type rows. UpdateTarget reads ObjManager.MainPlayer.SelectTarget, fills the HP and
 * MP bars, the level, name and portrait, and caches the target's server ID, GUID and team ID.
 * Update then animates a trailing background HP bar down to the new value after damage.
 * OnClickFrame builds a popup menu whose handlers read those cached values or the live selection,
 * and then send requests or packets. CancelTarget hides the panel and resets the cache, while
 * UpdateTargetImpact shows effect icons from a server packet.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using UnityEngine;

public class TargetPlayerWindow : MonoBehaviour
{
    public UISprite m_HPSprite;
    /// <summary>
    /// Background HP bar that trails behind m_HPSprite. While m_HPChangeAni is set, Update lowers
    /// its fillAmount toward the foreground value, so a drop in HP shows as a shrinking strip.
    /// </summary>
    public UISprite m_HPSpriteBK;
    public UILabel m_HPLabel;
    public UISprite m_MPSprite;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UISprite m_HeadPic;
    public Vector3 m_vecPopMenu;

    public UILabel m_SamsaraLevel;
    public UILabel m_SamsaraName;
    public GameObject m_SamsaraFlag;
    public UISprite m_SamsaraHeadPic;

    public GameObject m_PopMenuPos;
    public GameObject m_GuildStuffFightIcon;

    /// <summary>
    /// Cached identity of the last target shown. The values -1, UInt64.MaxValue and -1 mean no
    /// target, and most menu handlers refuse to act while the GUID or server ID holds its sentinel.
    /// </summary>
    int m_TargetServerID = -1;
    ulong m_TargetGuid = UInt64.MaxValue;
    int m_TeamID = -1;

    /// <summary>
    /// Reused list that OnClickFrame clears and refills each time the menu opens.
    /// </summary>
    List<PopMenuItemInfo> m_playerPopmenuInfo = new List<PopMenuItemInfo>();
    public UISprite[] m_ImpactIcon;
    public UISprite[] m_ImpactReTimeSpri;

    private bool m_HPChangeAni = false;
    /// <summary>
    /// Fraction of the bar removed per frame. At 0.005, a fall from full to empty takes 200 frames.
    /// </summary>
    float m_HPChangeSpeed = 0.005f;
    /// <summary>
    /// HP recorded on the previous UpdateTarget call, used to tell whether the target's HP actually
    /// changed.
    /// </summary>
    int m_nLastHp = 0;

    /// <summary>
    /// Removes only the first entry whose button name matches, skipping null entries. It stops
    /// right after RemoveAt, so no index shifted by the removal is visited.
    /// </summary>
    void DelPopMenuItemByName(string szName)
    {
        for (int nIndex = 0; nIndex < m_playerPopmenuInfo.Count; nIndex++)
        {
            if (m_playerPopmenuInfo[nIndex] == null)
            {
                continue;
            }
            if (m_playerPopmenuInfo[nIndex].m_BtnName == szName)
            {
                m_playerPopmenuInfo.RemoveAt(nIndex);
                break;
            }
        }
    }

    void Update()
    {
        // Each frame while the flag is on, the background bar shrinks by m_HPChangeSpeed. Once it
        // reaches or passes the foreground fill, it snaps exactly to that value and the animation
        // stops, so it never ends below the real HP.
        if (m_HPChangeAni)
        {
            m_HPSpriteBK.fillAmount = m_HPSpriteBK.fillAmount - m_HPChangeSpeed;
            if (m_HPSpriteBK.fillAmount <= m_HPSprite.fillAmount)
            {
                m_HPSpriteBK.fillAmount = m_HPSprite.fillAmount;
                m_HPChangeAni = false;
            }
        }
    }

    /// <summary>
    /// Refreshes the panel from the main player's current selection. It returns without touching
    /// any state when there is no main player, no selection, or the selection is not a player.
    /// </summary>
    public void UpdateTarget()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        
        if (!obj.IsPlayer())
            return;

        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);

        // Compared before m_TargetServerID is overwritten below, so it tells whether this is the
        // same object as on the last call.
        bool bSameTarget = obj.ServerID == m_TargetServerID ? true : false;
        // Guarding on MaxHP avoids a division by zero; with MaxHP 0 the bar and label keep their
        // old values. Example: HP 750 of 1000 gives a fill of 0.75 and the text "750/1000".
        if (obj.MaxHP > 0)
        {
            m_HPSprite.fillAmount = ((float)obj.HP / (float)obj.MaxHP);
            m_HPLabel.text = string.Format("{0}/{1}", obj.HP, obj.MaxHP);
        }

        if (obj.MaxMP > 0)
        {
            m_MPSprite.fillAmount = ((float)obj.MP / (float)obj.MaxMP);
        }

        m_SamsaraName.text = obj.RoleName;

        int level = obj.SamsaraLevel;
        // While RunningScene is 3, the displayed level is fixed at 60 instead of the target's
        // SamsaraLevel.
        if (GameManager.RunningScene == 3)
            level = 60;

        // The normal and samsara level labels get the same text; UpdateSamsaraShow then decides
        // which of them is visible.
        m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{1869}", level);
        m_SamsaraLevel.text = StrDictionary.GetClientDictionaryString("#{1869}", level);

        UpdateSamsaraShow(obj);

        // The trailing bar snaps with no animation when the target changed, when the background is
        // already at or below the foreground (HP rose or stayed), or when HP equals the last
        // recorded value. Only a drop on the same target animates. Example: HP goes from 800 to
        // 600 of 1000, so the background slides from 0.8 to 0.6 over 40 frames.
        if (!bSameTarget ||
            (m_HPSpriteBK.fillAmount <= m_HPSprite.fillAmount) ||
            m_nLastHp == obj.HP)
        {
            m_HPSpriteBK.fillAmount = m_HPSprite.fillAmount;
            m_HPChangeAni = false;
        }
        else
            m_HPChangeAni = true;

        // Stored only after the comparison above, so the next call can detect a change of target
        // or of HP.
        m_TargetServerID = obj.ServerID;
        m_nLastHp = obj.HP;

        m_TargetGuid = UInt64.MaxValue;
        m_TeamID = -1;
        var objPlayer = obj as Obj_Player;
        // Only profession values 0 to 4 get a head icon; any other value leaves the previous
        // sprite in place.
        if (0 <= objPlayer.Profession && objPlayer.Profession < 5)
        {
            m_HeadPic.spriteName = Utils.GetProfessionHeadIconName(objPlayer.Profession);
        }
        // The colour string returned by GetNameBoardColor is prefixed to the role name in the
        // label text.
        m_NameLabel.text = objPlayer.GetNameBoardColor() + obj.RoleName;

        // The GUID and team ID cached here are what OnClickFrame and several menu handlers use
        // later.
        m_TargetGuid = objPlayer.GUID;
        m_TeamID = objPlayer.TeamID;
        GuildStuffFightData.UpdateGuildStuffFightIcon(m_GuildStuffFightIcon, objPlayer.m_guildStuffFightData);
    }

    /// <summary>
    /// Resets the cache to its sentinel values. After this, handlers that test m_TargetGuid or
    /// m_TargetServerID show a notice or do nothing until UpdateTarget runs again.
    /// </summary>
    public void CancelTarget()
    {
        this.gameObject.SetActive(false);
        m_TargetServerID = -1;
        m_TargetGuid = UInt64.MaxValue;
        m_TeamID = -1;
    }

    /// <summary>
    /// Fills the effect icon slots from the packet's parallel impId and impReTime lists, so slot i
    /// uses entry i of both lists. The slot count is the shorter of the two sprite arrays.
    /// </summary>
    public void UpdateTargetImpact(ProtobufPacket.GC_SYNSELTRAGET_ATTR pak)
    {
        // When the show flag is missing or false, every slot is hidden and nothing else is read.
        if (!pak.has_IsshowImp || !pak.IsshowImp)
        {
            for (int i = 0; i < m_ImpactIcon.Length && i < m_ImpactReTimeSpri.Length; i++)
            {
                m_ImpactIcon[i].gameObject.SetActive(false);
                m_ImpactReTimeSpri[i].gameObject.SetActive(false);
            }
            return;
        }

        // If either list is empty, nothing changes and the slots keep whatever they showed before.
        if (pak.impId.Count > 0 && pak.impReTime.Count > 0)
        {
            for (int i = 0; i < m_ImpactIcon.Length && i < m_ImpactReTimeSpri.Length; i++)
            {
                // Slots past the end of the shorter packet list are hidden.
                if (i < pak.impId.Count && i < pak.impReTime.Count)
                {
                    Tab_Impact impact = TableManager.GetImpactByID(pak.impId[i], 0);
                    // An ID with no table row leaves that slot exactly as it was.
                    if (impact != null)
                    {
                        m_ImpactIcon[i].spriteName = impact.ImpactIcon;
                        if (impact.IsForever == 1)
                        {
                            // Permanent effects get an empty overlay, so no countdown is drawn.
                            m_ImpactReTimeSpri[i].fillAmount = 0;
                        }
                        else
                        {
                            // impReTime is read as hundredths. Example: a value of 25 gives an
                            // overlay fill of 1 - 0.25 = 0.75.
                            m_ImpactReTimeSpri[i].fillAmount = 1.0f - pak.impReTime[i] * 1.0f / 100.0f;
                        }
                        m_ImpactReTimeSpri[i].gameObject.SetActive(true);
                        m_ImpactIcon[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    m_ImpactIcon[i].gameObject.SetActive(false);
                    m_ImpactReTimeSpri[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Switches between the normal and samsara layout. A positive Samsara hides the plain level and
    /// name labels and shows the samsara flag; zero or below does the reverse. A null object
    /// restores the normal layout and clears the samsara head sprite.
    /// </summary>
    void UpdateSamsaraShow(Obj_Char obj)
    {
        if (obj != null)
        {
            m_LevelLabel.gameObject.SetActive(obj.Samsara <= 0);
            m_NameLabel.gameObject.SetActive(obj.Samsara <= 0);
            m_SamsaraFlag.SetActive(obj.Samsara > 0);

            if (obj.IsPlayer())
            {
                var objPlayer = obj as Obj_Player;
                
                // Same 0 to 4 profession range as in UpdateTarget, but this picks from the samsara
                // icon set.
                if (0 <= objPlayer.Profession && objPlayer.Profession < 5)
                {
                    m_SamsaraHeadPic.spriteName = Utils.GetProfessionHeadIconName_Samsara(objPlayer.Profession);
                }
            }
        }
        else
        {
            m_LevelLabel.gameObject.SetActive(true);
            m_NameLabel.gameObject.SetActive(true);
            m_SamsaraFlag.SetActive(false);
            m_SamsaraHeadPic.spriteName = string.Empty;
        }    
    }

    /// <summary>
    /// 点击头像委托
    /// </summary>
    public void OnClickFrame()
    {
        // Opens the menu only for a non-zombie player selection. The list is rebuilt from scratch
        // on every click, so its entries follow the current team, guild and scene state.
        if (ObjManager.MainPlayer == null)
            return;
        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;
        if (!obj.IsPlayer())
            return;
        if (obj.IsZombiePlayer())
            return;
        // No menu opens when the cached GUID is the main player's own. The sentinel test keeps a
        // cleared cache from counting as a match.
        if (m_TargetGuid == ObjManager.MainPlayer.GUID && m_TargetGuid != UInt64.MaxValue)
            return;

        Obj_Player obj_player = obj as Obj_Player;

        m_playerPopmenuInfo.Clear();

        // In scenes 703 and 94, a main player flagged as a PvP audience gets the view-info entry
        // and nothing else.
        if (ObjManager.MainPlayer.IsPvPAudience && (GameManager.RunningScene == 703 || GameManager.RunningScene == 94))
        {
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1954}", OnClick_ViewOtherPlayerInfo));
        }
        else
        {
            //2. TEAMS
            if (!GameManager.PlayerDataPool.IsHaveTeam() && obj_player.TeamID != -1)
            {
                // Join is offered only when the main player has no team and the target's TeamID is
                // not -1; in every other case, invite is offered instead.
                m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1870}", OnClickJoinTeam));
            }
            else
            {
                m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{5375}", OnClickInviteTeam));
            }

            ///3. friends
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{303}", OnClickReqFriend));

            ///4. info
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1954}", OnClick_ViewOtherPlayerInfo));

            ///5. private chat
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{216}", OnClickPrivateChat));

            ///6.copy player info
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1540}", OnClick_CopyPlayerInfo));

            ///7. InviteFightPvP
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1040}", OnClick_InviteFightPvP));
            ///7. InviteMulPvP
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{6206}", OnClick_InviteMulPvP));

            ///8. Declare War   wildscenebattle
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1951}", OnClick_DeclareWar));

            //send flower.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{5376}", OnClick_SendFlower));

            ///9. operator interact.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{263}", OnClickMakeInteract));

            ///10. make mmount invite.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1226}", OnClickMakeMMount_Invite));
            //11.Invite guild
            if (GameManager.PlayerDataPool.IsHaveGuild() && GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, 0))
            {
                // This entry appears only when the main player has a guild and IsHaveAuthority
                // passes for their own GUID with argument 0.
                m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{1039}", OnClick_InviteGuild));
            } 

            ///Refine For Other.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{3183}", OnClick_RefineForOther));

            ///Refine For Self.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{3194}", OnClick_RefineForSelf));

            //15.join sword team.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{6956}", OnClickJoinSwordTeam));

            //16.invite sword team.
            m_playerPopmenuInfo.Add(new PopMenuItemInfo("#{6955}", OnClickInviteSwordTeam));
        }

        // The menu opens at the world position of the m_PopMenuPos object.
        PopMenuController.ShowMenu(m_PopMenuPos.transform.position, m_playerPopmenuInfo);
    }

    /// <summary>
    /// Reads the live selection rather than the cached GUID, so it acts on whatever is selected at
    /// the moment of the click.
    /// </summary>
    void OnClickJoinSwordTeam()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;
        if (target == null)
            return;

        ObjManager.MainPlayer.ReqJoinOtherPlayerSwordTeam(target.GUID, target.RoleName);
    }

    /// <summary>
    /// Like OnClickJoinSwordTeam, this uses the live selection's GUID.
    /// </summary>
    void OnClickInviteSwordTeam()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;
        if (target == null)
            return;

        ObjManager.MainPlayer.ReqInviteSwordTeam(target.GUID);
    }

    /// <summary>
    /// OnClickMakeInteract
    /// </summary>
    void OnClickMakeInteract()
    {
        if (ObjManager.MainPlayer != null)
        {
            InteractController.ShowType();
        }
    }

    /// <summary>
    /// OnClickInviteTeam
    /// </summary>
    void OnClickInviteTeam()
    {
        // Uses the GUID cached by UpdateTarget. It does nothing when the cache is cleared or holds
        // the main player's own GUID.
        if (ObjManager.MainPlayer == null || m_TargetGuid == UInt64.MaxValue)
            return;
        if (ObjManager.MainPlayer.GUID == m_TargetGuid)
            return;
        ObjManager.MainPlayer.ReqInviteTeam(m_TargetGuid, 0);
    }

    /// <summary>
    /// OnClickJoinTeam
    /// </summary>
    void OnClickJoinTeam()
    {
        // Same guards as OnClickInviteTeam before sending the join request.
        if (ObjManager.MainPlayer == null || m_TargetGuid == UInt64.MaxValue)
            return;
        if (ObjManager.MainPlayer.GUID == m_TargetGuid)
            return;
        ObjManager.MainPlayer.ReqJoinTeam(m_TargetGuid);
    }

    /// <summary>
    /// OnClickReqFriend
    /// </summary>
    void OnClickReqFriend()
    {
        // Also serves as the OK callback of the confirm box in OnClick_SendFlower, so it always
        // targets the cached GUID.
        if (ObjManager.MainPlayer == null || m_TargetGuid == UInt64.MaxValue)
        {
            return;
        }

        ObjManager.MainPlayer.PopEditAddFriendMsgLogic(m_TargetGuid, AddFrienType.RETTYPE_TRYADD);
    }

    
    void OnClickPrivateChat()
    {
        // The target is looked up in OnSocialLoaded rather than here, so it is whatever is
        // selected when that callback runs.
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
    }

    void OnSocialLoaded(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
        {
            return;
        }

        if (obj.ObjType == OBJ_TYPE.OBJ_PLAYER)
        {
            Obj_Player player = obj as Obj_Player;
            if (SocialRootController.Instance() != null)
            {
                // The static entry type and friend fields are set after OpenRelation, and
                // UpdateRelationPanel runs last so it reads the values just assigned.
                SocialRootController.Instance().OpenRelation();
                SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
                SocialRootController.RelationToFriend.Guid = player.GUID;
                SocialRootController.RelationToFriend.Profession = player.Profession;
                SocialRootController.RelationToFriend.Name = obj.RoleName;
                SocialRootController.Instance().UpdateRelationPanel();
            }
        }
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure shows its notice and stops. The order is:
    /// no cached target, bound guest, no multi-seat mount, mount full, target interacting, target
    /// dead.
    /// </summary>
    void OnClickMakeMMount_Invite()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        //1. bind
        if (ObjManager.MainPlayer.IsBindGuest())
        {
            Utils.CentreNotice("#{1391}");
            return;
        }

        //2. have selected mount.
        int nMountID = ObjManager.MainPlayer.MountID;
        Tab_MountBase tabMountBase = TableManager.GetMountBaseByID(nMountID, 0);
        // A mount qualifies only if its ID is positive, it has a table row, and its MemberCount is
        // above 1.
        if (nMountID <= 0 || tabMountBase == null || tabMountBase.MemberCount <= 1)
        {
            Utils.CentreNotice("#{1214}");
            return;
        }

        // The main player takes one seat. Example: with MemberCount 3 and 2 bound children, 2 + 1
        // >= 3, so the mount counts as full.
        if (ObjManager.MainPlayer.GetBindChildCount() + 1 >= tabMountBase.MemberCount)
        {
            Utils.CentreNotice("#{1205}");
            return;
        }

        if (player.IsInteracting())
        {
            Utils.CentreNotice("#{4209}");
            return;
        }

        if (player.Die == true)
        {
            Utils.CentreNotice("#{4676}");
            return;
        }

        // Identifies the target by the cached server object ID, not by GUID.
        CG_REQUEST_MMOUNT_PAK pack = new CG_REQUEST_MMOUNT_PAK();
        pack.data.targetServerID = m_TargetServerID;
        pack.data.inviteType = 0; // 对方骑乘邀请。
        pack.SendPacket();

    }

    /// <summary>
    /// Same guard chain as the handlers below: the live selection must be a player, and both cached
    /// values must be set, or notice #{1220} is shown.
    /// </summary>
    void OnClick_InviteFightPvP()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        CG_INVITE_PVP_PAK pak = new CG_INVITE_PVP_PAK();
        pak.data.pvpType = 1;// 切磋类型。
        pak.data.answerGuid = m_TargetGuid;// 请求对手guid。
        pak.SendPacket();
    }

    /// <summary>
    /// The live selection is only checked; the packet carries the cached GUID.
    /// </summary>
    void OnClick_InviteMulPvP()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        CG_MULPVP_INVITE_PAK req = new CG_MULPVP_INVITE_PAK();
        req.data.tarPlayerGuid = m_TargetGuid;
        req.SendPacket();
    }

    /// <summary>
    /// After the usual guards, asks the player data pool to copy the info for the cached GUID.
    /// </summary>
    void OnClick_CopyPlayerInfo()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        GameManager.PlayerDataPool.PlayerCopyInfo.AskCopyPlayerInfo(m_TargetGuid);
    }

    /// <summary>
    /// After the usual guards, sends a view-info request carrying the cached GUID.
    /// </summary>
    void OnClick_ViewOtherPlayerInfo()
    {
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        CG_ASKOTHEROLE_VIEWINFO_PAK data = new CG_ASKOTHEROLE_VIEWINFO_PAK();
        data.data.roleguid = m_TargetGuid;
        data.SendPacket();
    }

    #region EnvoyWar
    /// <summary>
    /// 宣战
    /// </summary>
    void OnClick_DeclareWar()
    {
        // After the usual guards, passes the cached GUID to ReqWildSceneDuel.
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        if (m_TargetGuid == UInt64.MaxValue || m_TargetServerID == -1)
        {
            Utils.CentreNotice("#{1220}");
            return;
        }

        ObjManager.MainPlayer.ReqWildSceneDuel(m_TargetGuid);
    }
    #endregion

    /// <summary>
    /// 邀请加入公会
    /// </summary>
    void OnClick_InviteGuild()
    {
        // Unlike its neighbours, this takes the GUID from the live selection and never checks the
        // cached values.
        if (ObjManager.MainPlayer == null)
            return;

        Obj_Char obj = ObjManager.MainPlayer.SelectTarget;
        if (obj == null)
            return;

        if (obj.ObjType != OBJ_TYPE.OBJ_PLAYER)
            return;

        Obj_Player player = obj as Obj_Player;
        if (player == null)
            return;

        ObjManager.MainPlayer.ReqInviteGuild(player.GUID);
    }

    /// <summary>
    /// Order of checks: permission, main player level 60 or more, a player selected at level 60 or
    /// more, CheckForRefine(true), then the target not in team follow. Only then is the request
    /// sent with forother set to 1.
    /// </summary>
    void OnClick_RefineForOther()
    {
        if (ObjManager.MainPlayer == null)
            return;

        if (!ObjManager.MainPlayer.IsCanRefineForOther())
        {
            Utils.CentreNotice("#{4296}");
            return;
        }

        if (ObjManager.MainPlayer.Level < 60)
        {
            Utils.CentreNotice("#{4295}");
            return;
        }

        if (ObjManager.MainPlayer.SelectTarget == null)
            return;

        if (!ObjManager.MainPlayer.SelectTarget.IsPlayer())
            return;

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;
        if (target == null)
            return;

        if (target.Level < 60)
        {
            Utils.CentreNotice("#{4297}");
            return;
        }

        if (CheckForRefine(true) == false)
        {
            return;
        }

        if (target.IsInTeamFollow)
        {
            Utils.CentreNotice("#{4426}");
            return;
        }

        CG_ASK_FORREFINE_PAK packet = new CG_ASK_FORREFINE_PAK();
        packet.data.target = target.GUID;
        packet.data.forother = 1;
        packet.SendPacket();
    }

    /// <summary>
    /// A friend gets the gift window. For anyone else, a confirm box opens whose OK callback is
    /// OnClickReqFriend, which sends a friend request to the cached GUID.
    /// </summary>
    void OnClick_SendFlower()
    {
        if (ObjManager.MainPlayer == null)
            return;

        if (ObjManager.MainPlayer.SelectTarget == null)
            return;

        if (!ObjManager.MainPlayer.SelectTarget.IsPlayer())
            return;

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;
        if (target == null)
            return;

        if (GameManager.PlayerDataPool.FriendList.IsExist(target.GUID))
        {
            Relation relation = new Relation();
            relation.Guid = target.GUID;
            relation.Name = target.RoleName;
            // The Relation passed to ShowUI comes back as the info argument of OnFlowerUIOpened.
            UIManager.ShowUI(UIInfo.Giveflower, OnFlowerUIOpened, relation);
        }
        else
        {
            string str = StrDictionary.GetClientDictionaryString("#{4615}");
            MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickReqFriend);
        }
    }

    /// <summary>
    /// Opens the gift panel only when loading succeeded and the info argument is a Relation.
    /// </summary>
    void OnFlowerUIOpened(bool bSuccess, object info)
    {
        if (bSuccess)
        {
            Relation stringInfo = info as Relation;
            if (stringInfo != null && GiveFlowersLogic.GetGiveFlowersLogicIns() != null)
            {
                GiveFlowersLogic.GetGiveFlowersLogicIns().InitGiveFlowerPanel(stringInfo.Guid, stringInfo.Name);
            }
        }
    }

    /// <summary>
    /// Follows OnClick_RefineForOther but skips IsCanRefineForOther. It calls
    /// CheckForRefine(false), so the count limit is skipped, and sets forself instead of forother.
    /// </summary>
    void OnClick_RefineForSelf()
    {
        if (ObjManager.MainPlayer == null)
            return;

        if (ObjManager.MainPlayer.Level < 60)
        {
            Utils.CentreNotice("#{4295}");
            return;
        }

        if (ObjManager.MainPlayer.SelectTarget == null)
            return;

        if (!ObjManager.MainPlayer.SelectTarget.IsPlayer())
            return;

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;
        if (target == null)
            return;

        if (target.Level < 60)
        {
            Utils.CentreNotice("#{4298}");
            return;
        }

        if (CheckForRefine(false) == false)
        {
            return;
        }

        if (target.IsInTeamFollow)
        {
            Utils.CentreNotice("#{4426}");
            return;
        }

        CG_ASK_FORREFINE_PAK packet = new CG_ASK_FORREFINE_PAK();
        packet.data.target = target.GUID;
        packet.data.forself = 1;
        packet.SendPacket();
    }

    /// <summary>
    /// Shared preconditions for both refine requests. It returns false at the first failure and
    /// shows a notice for each one, except a missing main player or a non-player selection.
    /// </summary>
    bool CheckForRefine(bool isOperator)
    {
        if (ObjManager.MainPlayer == null)
            return false;

        if (ObjManager.MainPlayer.SelectTarget == null)
            return false;

        if (!ObjManager.MainPlayer.SelectTarget.IsPlayer())
            return false;

        // Refining is allowed only while RunningScene is 5.
        if (GameManager.RunningScene != 5)
        {
            Utils.CentreNotice("#{3195}");
            return false;
        }

        // The count limit applies only when isOperator is true: a stored value of 10 or more
        // blocks the request.
        if (isOperator
            && PlayerCommonData.GetCommonData(COMMONDATA.CD_LEFT_FOR_REFINE_TIEMS) >= 10)
        {
            Utils.CentreNotice("#{3211}");
            return false;
        }

        if (ObjManager.MainPlayer.IsInCombat)
        {
            Utils.CentreNotice("#{3196}");
            return false;
        }

        if (ObjManager.MainPlayer.IsDie())
        {
            Utils.CentreNotice("#{3198}");
            return false;
        }

        // The two positions must be at most 5 units apart. A distance of 5.0 passes; 5.1 fails.
        if (Vector3.Distance(ObjManager.MainPlayer.Position, ObjManager.MainPlayer.SelectTarget.Position)
            > 5f)
        {
            Utils.CentreNotice("#{3204}");
            return false;
        }

        // The main player must have a team and the target must be in it. All three failure paths
        // here share notice #{3205}.
        if (!GameManager.PlayerDataPool.IsHaveTeam())
        {
            Utils.CentreNotice("#{3205}");
            return false;
        }

        Obj_Player target = ObjManager.MainPlayer.SelectTarget as Obj_Player;

        if (target == null)
        {
            Utils.CentreNotice("#{3205}");
            return false;
        }

        if (!GameManager.PlayerDataPool.IsTeamMem(target.GUID))
        {
            Utils.CentreNotice("#{3205}");
            return false;
        }

        // Fails while the main player is in team follow; the callers separately reject a target in
        // team follow.
        if (GameManager.PlayerDataPool.IsInTeamFollow)
        {
            Utils.CentreNotice("#{4425}");
            return false;
        }
        return true;
    }

}


/// <summary>
/// Sorts title types by ascending ShowSort, with -1 placed after every other value and Id breaking
/// ties. Example: ShowSort values 2, -1, 0 sort to 0, 2, -1. A null on either side returns -1.
/// </summary>
public class TitleTypeCompare : IComparer<Tab_TitleType>
{
    public int Compare(Tab_TitleType left, Tab_TitleType right)
    {
        if (left == null || right == null)
        {
            return -1;
        }
        if (left.ShowSort == right.ShowSort)
        {
            // Equal Ids return 0.
            return left.Id.CompareTo(right.Id);
        }
        else if (left.ShowSort == -1)
        {
            return 1;
        }
        else if (right.ShowSort == -1)
        {
            return -1;
        }
        else
        {
            return (left.ShowSort < right.ShowSort ? -1 : 1);
        }
    }
}
