/*
 * Handles one clickable link inside a chat line. Init stores the link type, the channel and an
 * integer payload, and hides both buttons. InitLinkBtn and InitLinkBtnCut then size and show the
 * main button and the remainder button. OnBtnClick branches on the link type. Depending on the
 * type, it sends a chat-link download packet, rebuilds a 64-bit id from two ints and sends a
 * request, opens a confirm box, or opens another UI. The confirm callbacks AidOk and LiveShowOk
 * act on the stored payload or room id once the user accepts.
 */
using UnityEngine;
using Games.GlobeDefine;
using System.Collections.Generic;
using Games.Chat;
using ProtobufPacket;
using Games.LogicObj;
using Games;

public class ChatLinkItem : MonoBehaviour
{
    //链接按钮
    public GameObject m_LinkBtn = null;
    //链接按钮
    public UISprite m_LinkBtnSprite = null;
    //残留按钮
    public GameObject m_LinkBtnCut = null;
    //链接按钮
    public UISprite m_LinkBtnCutSprite = null;

    //链接类型
    private int m_LinkType = -1;
    /// <summary>
    /// The chat channel the link came from. It is sent along with download packets.
    /// </summary>
    private int m_LinkChannel = -1;
    //链接数据
    private List<int> m_LinkData = new List<int>();
    /// <summary>
    /// Holds the live room id between opening the confirm box and LiveShowOk, which resets it to
    /// -1.
    /// </summary>
    private int m_nEnterLiveShowRoomId = -1;

    /// <summary>
    /// This padding is added to the collider only, not to the sprite. For example, size (100, 20)
    /// gives a 110×34 collider over a 100×20 sprite.
    /// </summary>
    private Vector3 m_LinkSizeFix = new Vector3(10.0f, 14.0f, 0.0f);
    //初始化链接
    public void Init(int type, int channel, List<int> data)
    {
        // A negative type is ignored entirely, so the previous payload and button visibility
        // remain.
        if (type < 0)
            return;
        m_LinkType = type;
        m_LinkChannel = channel;
        // The payload values are copied into this item's own list, so it keeps them even if the
        // caller's list is later changed.
        m_LinkData.Clear();
        for (int i = 0; i < data.Count; i++)
            m_LinkData.Add(data[i]);
        m_LinkBtn.SetActive(false);
        m_LinkBtnCut.SetActive(false);
    }

    //初始化链接按钮
    public void InitLinkBtn(Vector3 center, Vector3 size)
    {
        // Without a BoxCollider the button stays hidden as Init left it. The sprite size is
        // truncated to whole units.
        BoxCollider boxColliderTmp = m_LinkBtn.GetComponent<BoxCollider>();
        if (boxColliderTmp != null)
        {
            boxColliderTmp.center = center;
            boxColliderTmp.size = size + m_LinkSizeFix;
            m_LinkBtn.SetActive(true);
            m_LinkBtnSprite.transform.localPosition = center;
            m_LinkBtnSprite.width = (int)size.x;
            m_LinkBtnSprite.height = (int)size.y;
        }
    }
    //初始化链接残留按钮
    public void InitLinkBtnCut(Vector3 center, Vector3 size)
    {
        // Same as InitLinkBtn, but for the remainder button, shown separately when a link is
        // split.
        BoxCollider boxColliderTmp = m_LinkBtnCut.GetComponent<BoxCollider>();
        if (boxColliderTmp != null)
        {
            boxColliderTmp.center = center;
            boxColliderTmp.size = size + m_LinkSizeFix;
            m_LinkBtnCut.SetActive(true);
            m_LinkBtnCutSprite.transform.localPosition = center;
            m_LinkBtnCutSprite.width = (int)size.x;
            m_LinkBtnCutSprite.height = (int)size.y;
        }
    }

    //点击链接按钮
    public void OnBtnClick()
    {
        // An item link needs exactly two ints: a download index and an origin flag, where 1 means
        // true.
        if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_ITEM)         //物品
        {
            if (m_LinkData.Count != 2)
                return;
            //发送下载包
            CG_CHATLINK_DOWNLOAD_PAK pak = new CG_CHATLINK_DOWNLOAD_PAK();
            pak.data.LinkType = 0;
            pak.data.DownloadIndex = m_LinkData[0];
            pak.data.Channel = m_LinkChannel;
            pak.data.IsLinkOrigin = m_LinkData[1] == 1 ? true : false;
            pak.SendPacket();
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_TEAM)    //组队
        {
            // Players already in a team get a fixed notice and no join request.
            if (GameManager.PlayerDataPool.IsHaveTeam())
            {
                Utils.CentreNotice(39);
                return;
            }

            // ulong.MaxValue marks a payload too short to hold an id. A payload of high word -1
            // and low word -1 also produces it, and is rejected below.
            ulong targetGuid = ulong.MaxValue;
            if (m_LinkData.Count >= Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_TEAM))
            {
                targetGuid = ((ulong)m_LinkData[0]) << 32;
                // The cast through uint keeps the low word from sign-extending. For example, data
                // [1, -1] gives 0x1_0000_0000 + 0xFFFF_FFFF = 0x1_FFFF_FFFF, whereas a direct
                // (ulong)(-1) would fill all 64 bits.
                targetGuid += ((ulong)(uint)m_LinkData[1]);
                
            }

            if (ulong.MaxValue == targetGuid)
            {
                return;
            }
            // 发包申请
            CG_REQ_TEAM_JOIN_PAK pak = new CG_REQ_TEAM_JOIN_PAK();
            pak.data.teamMemberGuid = targetGuid;
            pak.SendPacket();
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_LIVESHOW)                           //直播
        {
            // A negative room id is ignored. Otherwise the id is stored and a confirm box opens,
            // and LiveShowOk enters the room only after the user accepts.
            if (m_LinkData.Count >= Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_LIVESHOW))
            {
                int nLiveId = m_LinkData[0];
                if (nLiveId <= -1)
                {
                    return;
                }

                if (null != ObjManager.MainPlayer)
                {
                    m_nEnterLiveShowRoomId = nLiveId;
                    MessageBoxController.OpenOKCancelBox(4711, -1, LiveShowOk);
                }
            }

            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_REFINEITEM)          //装备分析
        {
            // The item id is rebuilt from two ints and shown only if the refine controller
            // currently exists.
            if (m_LinkData.Count >= Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_REFINEITEM))
            {
                ulong itemGuid = ((ulong)m_LinkData[0]) << 32;
                itemGuid += ((ulong)(uint)m_LinkData[1]);

                if (null != ForRefineController.Instance())
                {
                    ForRefineController.Instance().ShowTipsByLink(itemGuid);                    
                }
            }
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_AID)                         //求助
        {
            // The player must exist and the payload must hold the guid halves plus a mission
            // index. Own-guid links are then skipped below.
            if (null == ObjManager.MainPlayer)
            {
                return;
            }

            if (m_LinkData.Count < Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_AID))
            {
                return;
            }

            ulong targetGuid = ((ulong)m_LinkData[0]) << 32;
            targetGuid += ((ulong)(uint)m_LinkData[1]);

            int misIndex = m_LinkData[2];
            

            if (targetGuid == ulong.MaxValue || misIndex < 0)
            {
                return;
            }

            if (targetGuid == ObjManager.MainPlayer.GUID)
            {
                return;
            }


            // The confirm text is picked from two dictionary ids, depending on whether the
            // common-data counter has reached 10.
            int dicID = 5057;
            if (PlayerCommonData.GetCommonData(COMMONDATA.CD_AID_COUNT) >= 10)
            {
                dicID = 5316;
            }
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(dicID), string.Empty, AidOk);
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_AUCTION)         //拍卖
        {
            // Same download packet as for items, but with a different LinkType code.
            if (m_LinkData.Count != 2)
                return;
            //发送下载包
            CG_CHATLINK_DOWNLOAD_PAK pak = new CG_CHATLINK_DOWNLOAD_PAK();
            pak.data.LinkType = 5;
            pak.data.DownloadIndex = m_LinkData[0];
            pak.data.Channel = m_LinkChannel;
            pak.data.IsLinkOrigin = m_LinkData[1] == 1 ? true : false;
            pak.SendPacket();
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_BIGWORLDPVP)         //大世界
        {
            if (m_LinkData.Count != 2)
                return;
            //发送下载包
            CG_CHATLINK_DOWNLOAD_PAK pak = new CG_CHATLINK_DOWNLOAD_PAK();
            pak.data.LinkType = 6;
            pak.data.DownloadIndex = m_LinkData[0];
            pak.data.Channel = m_LinkChannel;
            pak.data.IsLinkOrigin = m_LinkData[1] == 1 ? true : false;
            pak.SendPacket();
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_NAVIGATION)          //跳转
        {
            // Exactly one int is needed. It is passed unchanged to Utils.AutoGoTo.
            if (m_LinkData.Count != 1)
                return;

            int did = m_LinkData[0];

            Utils.AutoGoTo(did);

            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_HONGBAO)             //红包
        {
            // The payload count must match exactly. Indices 0 and 1 form the guid, 2 the channel
            // (narrowed to short) and 3 the money type (narrowed to byte).
            if (m_LinkData.Count != Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_HONGBAO))
            {
                return;
            }

            ulong targetGuid = ((ulong)m_LinkData[0]) << 32;
            targetGuid += ((ulong)(uint)m_LinkData[1]);

            if (targetGuid == ulong.MaxValue)
            {
                return;
            }

            HongBao hb = new HongBao();
            hb.Guid = targetGuid;
            hb.Channel = (short)m_LinkData[2];
            hb.MoneyType = (byte)m_LinkData[3];

            HongBaoData.AskRobHongBao(hb);
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_HELPTIANYIN)             //求助复活
        {
            if (null == ObjManager.MainPlayer)
            {
                return;
            }

            // The profession check comes before the payload check, so other professions see the
            // notice even when the payload is short.
            if (ObjManager.MainPlayer.Profession != 1)
            {
                Utils.CentreNotice("#{5839}");
                return;
            }

            if (m_LinkData.Count < Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_HELPTIANYIN))
            {
                return;
            }

            CG_HELP_TIANYIN_PAK pak = new CG_HELP_TIANYIN_PAK();
            // The payload is laid out as scene class, scene instance, x, z, then the dead player's
            // guid split into high and low words.
            pak.data.sceneclassid = m_LinkData[0];
            pak.data.sceneinstid = m_LinkData[1];
            pak.data.posX = m_LinkData[2];
            pak.data.posZ = m_LinkData[3];

            ulong playerGuid = ((ulong)m_LinkData[4]) << 32;
            playerGuid += (ulong)(uint)m_LinkData[5];

            if (playerGuid == ulong.MaxValue)
            {
                return;
            }

            pak.data.diePlayerGuid = playerGuid;

            pak.SendPacket();
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_GUILDACTIVITY)       //公会活动
        {
            // The default activity is set before ShowUI, and the tab name travels as the param
            // that OnGuildInfoOpen receives.
            GuildActivityLogic.DefaultGuildActivity = GuildActivityLogic.GuildActivity.GuildBox;
            UIManager.ShowUI(UIInfo.GuildRoot, OnGuildInfoOpen, "tabGuildActivity");
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_SHIMEN)               //禁地求助
        {

            if (m_LinkData.Count != 2)
            {
                return;
            }

            // The two ints form a 64-bit guid the same way as the other links. An all-ones result
            // is rejected.
            ulong leiguid = ((ulong)m_LinkData[0]) << 32;
            leiguid += ((ulong)(uint)m_LinkData[1]);

            if (leiguid == ulong.MaxValue)
            {
                return;
            }

            Obj_MainPlayer.ReqBigWorldPvPHelp_LeiGu(leiguid, string.Empty);
            return;
        }
        else if (m_LinkType == (int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_JOINFAMILY)            //公会入会链接
        {
            if (m_LinkData.Count != 2)
            {
                return;
            }

            ulong familyId = ((ulong)m_LinkData[0]) << 32;
            familyId += ((ulong)(uint)m_LinkData[1]);

            if (familyId == ulong.MaxValue)
            {
                return;
            }

            // The join request is sent only when a main player exists. A short payload or an
            // all-ones id returns earlier.
            if (null != ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.ReqJoinFamily(familyId);
            }
        }
        else if ((int)ProtobufPacket.GC_CHAT.LINKTYPE.LINK_MOUNT == m_LinkType)
        {
            // The first payload int is used as the mount id, and the tooltip is opened in
            // link-click mode.
            int nMountId = m_LinkData[0];
            MountTipsController.ShowMountToolTip(nMountId, MountTipsController.ShowType.ClickLinkBtn);
            return;
        }

        return;
    }

    /// <summary>
    /// The call is ignored when showing failed, when param is not a string, or when no
    /// GuildController exists. Otherwise the tab named by param is selected.
    /// </summary>
    public static void OnGuildInfoOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (typeof(string) != param.GetType())
        {
            return;
        }

        if (null == GuildController.Instance())
        {
            return;
        }

        GuildController.Instance().m_TabGuildController.ChangeTab(param as string);
    }
    /// <summary>
    /// The payload is validated again when the user confirms. The own-guid check in OnBtnClick is
    /// not repeated here.
    /// </summary>
    private void AidOk()
    {
        if (m_LinkData.Count >= Games.Chat.ChatTool.GetLinkDataCount(ProtobufPacket.GC_CHAT.LINKTYPE.LINK_AID))
        {
            ulong targetGuid = ((ulong)m_LinkData[0]) << 32;
            targetGuid += ((ulong)(uint)m_LinkData[1]);

            int misIndex = m_LinkData[2];

            if (targetGuid == ulong.MaxValue || misIndex < 0)
            {
                return;
            }
            CG_AID_RESPONSE_PAK pak = new CG_AID_RESPONSE_PAK();
            pak.data.misID = misIndex;
            pak.data.aidGuid = targetGuid;
            pak.SendPacket();
            return;
        }
    }

    /// <summary>
    /// The request is sent only if the main player still exists. The stored id is cleared in either
    /// case.
    /// </summary>
    private void LiveShowOk()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqEnterLiveShowRoom(m_nEnterLiveShowRoomId);
        }
        m_nEnterLiveShowRoomId = -1;
    }
}
