/*
 * Drives the reserve tab, which lists friends who could become the player's master or apprentice
 * and offers actions on the last clicked row. OnEnable publishes the static instance; InitData
 * resets the selection and slider, hooks OnTabChanged and switches to 01_Button. The tab callback
 * sets m_bMaster and calls UpdateReserve, the only method in this file that fills the grid. Rows
 * report clicks through OnClickOneInfo into m_ClickedGUID, where UInt64.MaxValue means nothing is
 * selected, and the chat, profile and add-friend buttons read it.
 */
using Games.GlobeDefine;
using System;
using UnityEngine;

public class MasterTabReserve : MonoBehaviour
{
    public UILabel m_Title;
    public UILabel m_SliderText;
    public UISlider m_Slider;
    public UIGrid m_Grid;
    public GameObject m_StandardItem;
    public TabController m_Controller;
    public UIScrollView m_Scroll;
    //通过它确定按下的信息按钮
    private ulong m_ClickedGUID;
    //没有数据时候的显示文字
    public GameObject m_NonePicture;
    public UILabel m_NoneText;
    //true表示师傅
    private bool m_bMaster = true;

    /// <summary>
    /// Set only while the component is enabled; Instance() returns null otherwise.
    /// </summary>
    private static MasterTabReserve m_Instance = null;

    public static MasterTabReserve Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
        InitData();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    private void InitData()
    {
        m_ClickedGUID = UInt64.MaxValue;
        m_SliderText.text = string.Empty;
        m_Slider.value = 0;
        // The empty-state picture stays visible until UpdateReserve finds at least one match.
        m_NonePicture.SetActive(true);
        m_Controller.delTabChanged = OnTabChanged;
        m_Controller.ChangeTab("01_Button");
    }

    private void OnTabChanged(TabButton tab)
    {
        // Tab names other than 01_Button and 02_Button are ignored, leaving the mode and the grid
        // unchanged.
        if (tab.name == "01_Button")
        {
            m_bMaster = true;
            UpdateReserve();
        }
        if (tab.name == "02_Button")
        {
            m_bMaster = false;
            UpdateReserve();
        }
    }

    public void UpdateReserve()
    {
        bool bIsMaster = m_bMaster;
        if (ObjManager.MainPlayer != null)
        {
            int curCount = MasterData.MyMasterData.m_PremasterMissionCount;
            int totalCount = GlobeVar._GameConfig.m_PremasterMissionMax;
            // The float cast keeps the ratio from being truncated to 0; for example, 2 of 5 gives
            // 0.4 and "2/5".
            m_Slider.value = (float)curCount / totalCount;
            m_SliderText.text = string.Format("{0}/{1}", curCount, totalCount);
            int levelDifInfor = GlobeVar._GameConfig.m_MasterAndPrenticeDifLevel;
            // Builds a level window around the player. For example, level 50 with a difference of
            // 10 gives 40 and 60. In master mode friends at level 60 or above qualify; in
            // apprentice mode friends at level 40 or below qualify.
            int levelInftorlow = ObjManager.MainPlayer.Level - levelDifInfor;
            int levelInfortop = ObjManager.MainPlayer.Level + levelDifInfor;
            Utils.CleanGrid(m_Grid.gameObject);
            GameObject gParent = m_Grid.gameObject;
            bool bHave = false;
            RelationList friendList = GameManager.PlayerDataPool.FriendList;
            if (friendList != null && friendList.RelationDataList != null)
            {
                foreach (Relation player in friendList.RelationDataList.Values)
                {
                    // A friend qualifies only with a valid GUID and a positive MasterMissionCount,
                    // and only if they are not already the player's apprentice or master.
                    if (player != null && player.Guid != UInt64.MaxValue && player.MasterMissionCount > 0 && !MasterData.IsMyApprentice(player.Guid) && !MasterData.IsMyMaster(player.Guid))
                    {
                        bool bIs = false;
                        if (player.Level <= levelInftorlow && !bIsMaster)
                        {
                            bIs = true;
                        }
                        if (player.Level >= levelInfortop && bIsMaster)
                        {
                            bIs = true;
                        }
                        if (bIs)
                        {
                            GameObject gItem = AssetManager.InstantiateObjToParent(m_StandardItem.gameObject, gParent.transform, player.Guid.ToString());
                            if (gItem != null)
                            {
                                if (gItem.GetComponent<MasterInfoItem>() != null)
                                {
                                    gItem.GetComponent<MasterInfoItem>().InitAsReal(player.Guid, "reserve");
                                    // Rows built here are always marked as not being a pro
                                    // apprentice.
                                    gItem.GetComponent<MasterInfoItem>().InitProApprentice(false);
                                }
                                // bHave becomes true only when a row object was actually created,
                                // so failed instantiations still leave the empty-state picture on.
                                bHave = true;
                            }
                        }
                    }
                }
            }
            m_Grid.Reposition();
            m_Scroll.DisableSpring();
            m_Scroll.ResetPosition();
            // The empty-state text is set on every redraw, even when the picture is hidden.
            m_NonePicture.SetActive(!bHave);
            if (bIsMaster)
            {
                m_NoneText.text = StrDictionary.GetDicByID(4913);
            }
            else
            {
                m_NoneText.text = StrDictionary.GetDicByID(4914);
            }
        }
    }

    public void OnClickOneInfo(ulong guid)
    {
        m_ClickedGUID = guid;
    }

    public void OnClickGotoMission()
    {
        // Checks run in order and the first failure shows its notice and stops. They cover the
        // premaster mission cap, leaving an apprentice or a master today, finishing today, having
        // a master while m_MakeApprenticeToday is 0 or less, and reaching the apprentice limit
        // with m_MakeApprenticeToday at 0 or less.
        int curCount = MasterData.MyMasterData.m_PremasterMissionCount;
        int totalCount = GlobeVar._GameConfig.m_PremasterMissionMax;
        if (curCount >= totalCount)
        {
            Utils.CentreNotice(4821);
            return;
        }
        // Leaving an apprentice and leaving a master today show the same notice.
        if (MasterData.MyMasterData.m_LeaveApprenticeToday > 0)
        {
            Utils.CentreNotice(4888);
            return;
        }
        if (MasterData.MyMasterData.m_LeaveMasterToday > 0)
        {
            Utils.CentreNotice(4888);
            return;
        }
        if (MasterData.MyMasterData.m_FinishMasterToday > 0)
        {
            Utils.CentreNotice(4889);
            return;
        }
        //师傅今天内不能增加师门
        if(MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue && MasterData.MyMasterData.m_MakeApprenticeToday <= 0)
        {
            Utils.CentreNotice(4907);
            return;
        }
        //套餐人数限制之类的
        if (MasterData.GetMyMaxApprentice() > 0 && !MasterData.IsCanAddApprentice() && MasterData.MyMasterData.m_MakeApprenticeToday <= 0)
        {
            Utils.CentreNotice(4909);
            return;
        }
        Utils.AutoGoTo(3);
    }


    public void OnClickAbandonMission()
    {
        MasterData.AbandonPreMasterMission();
    }

    /// <summary>
    /// Opening the social UI completes asynchronously; the friend lookup and panel setup continue
    /// in AfterOpenSocialUI.
    /// </summary>
    public void OnClickChat()
    {
        if (m_ClickedGUID != UInt64.MaxValue)
        {
            UIManager.ShowUI(UIInfo.SocialRoot, AfterOpenSocialUI);
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }

    /// <summary>
    /// 打开社交面板，回调
    /// </summary>
    /// <param name="bSuccess"></param>
    /// <param name="param"></param>
    private void AfterOpenSocialUI(bool bSuccess, object param)
    {
        if (!bSuccess)
            return;
        // Only a GUID found in the friend list can be opened in chat; any other selection stops
        // here without a notice.
        Relation FriendInfo = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(m_ClickedGUID);

        if (null == FriendInfo)
            return;
        if (SocialRootController.Instance() != null)
        {
            SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = FriendInfo.Guid;
            SocialRootController.RelationToFriend.Profession = FriendInfo.Profession;
            SocialRootController.RelationToFriend.Name = FriendInfo.Name;
            SocialRootController.Instance().UpdateRelationPanel();
        }
    }

    public void OnClickCheckInfo()
    {
        if (m_ClickedGUID != UInt64.MaxValue)
        {
            // Sends a profile request for the selected role, then records the master open type and
            // this tab's name in MasterRootLogic.SavedTabName.
            CG_ASKOTHEROLE_VIEWINFO_PAK msg = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            msg.data.roleguid = m_ClickedGUID;
            msg.SendPacket();
            OtherRoleViewController.SetOpenType(OtherRoleViewController.OPEN_TYPE.OPEN_TYPE_MASTER);
            MasterRootLogic.SavedTabName = "ReservedMaster";
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }

    public void OnClickFriend()
    {
        // A player who is already a friend gets a notice instead of a request. Without a main
        // player nothing happens, and the notice below is shown only when there is no selection.
        if (m_ClickedGUID != UInt64.MaxValue)
        {
            if (ObjManager.MainPlayer != null)
            {
                if (GameManager.PlayerDataPool.FriendList.IsExist(m_ClickedGUID) == true)
                {
                    Utils.CentreNotice(107);
                    return;
                }
                ObjManager.MainPlayer.ReqAddFriend(m_ClickedGUID, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
            }
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }
}
