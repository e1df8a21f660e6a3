/*
 * Drives the official master/apprentice tab: a sub-tab switch between the player's master and
 * apprentices, a mission progress slider, a grid of MasterInfoItem rows rebuilt from MasterData,
 * and buttons that act on the last clicked row. OnEnable publishes the static instance and runs
 * InitData, which hooks the sub-tab callback, chooses the apprentice view when the player has
 * apprentices, and draws through UpdateOfficial. Rows report clicks through OnClickOneInfo into
 * m_ClickedGUID, where UInt64.MaxValue means nothing is selected; UpdateOfficial resets it to that
 * value. The chat, profile and break-relationship buttons all read that GUID.
 */
using Games.GlobeDefine;
using Games.Table;
using System;
using UnityEngine;

public class MasterTabOfficial : MonoBehaviour
{

    public UILabel m_SliderText;
    public UISlider m_Slider;
    public UIGrid m_Grid;

    public GameObject m_StandardItem;
    public TabController m_Controller;
    public UIScrollView m_Scroll;
    public TabController m_MasterTabController;

    //通过它确定按下的信息按钮
    private ulong m_ClickedGUID;
    /// <summary>
    /// True while the master sub-tab (01_Button) is shown and false for apprentices. It decides
    /// which list UpdateOfficial and the two Handle methods redraw.
    /// </summary>
    private bool m_bMyMaster;

    public UILabel m_MasterPointShowText;

    /// <summary>
    /// Set only while the component is enabled; Instance() returns null otherwise.
    /// </summary>
    private static MasterTabOfficial m_Instance = null;

    public static MasterTabOfficial Instance()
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
        // m_bMyMaster is set directly and UpdateOfficial is called explicitly, so the view is
        // drawn here whether or not ChangeTab fires the callback.
        m_MasterTabController.delTabChanged = OnClickMasterTabController;
        if (MasterData.GetApprenticeCount() > 0)//如果有徒弟，显示徒弟
        {
            m_MasterTabController.ChangeTab("02_Button");
            m_bMyMaster = false;
        }
        else//如果没有徒弟，显示师傅
        {
            m_MasterTabController.ChangeTab("01_Button");
            m_bMyMaster = true;
        }
        UpdateOfficial();
    }

    public void OnClickMasterTabController(TabButton tab)
    {
        // Any tab name other than 01_Button shows the apprentice view.
        m_bMyMaster = tab.name == "01_Button";
        UpdateOfficial();
    }

    public void UpdateOfficial()
    {
        if (m_bMyMaster)
        {
            UpdateMyMasterShow();
        }
        else
        {
            UpdateMyApprenticeShow();
        }
        // The grid rows were just rebuilt, so any earlier selection is cleared.
        m_ClickedGUID = UInt64.MaxValue;
        m_MasterPointShowText.text = StrDictionary.GetClientDictionaryString("#{4946}", MasterData.MyMasterData.m_CurMasterPoint, MasterData.MyMasterData.m_TotalMasterPoint);
    }

    /// <summary>
    /// 更新师门任务完成个数
    /// 更新师门列表
    /// </summary>
    public void UpdateMyMasterShow()
    {
        m_SliderText.text = string.Empty;
        m_Slider.value = 0;
        if (ObjManager.MainPlayer != null)
        {
            // UInt64.MaxValue in m_MasterGUID means the player has no master.
            if (MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue)//师徒关系存在，只显示师傅
            {
                int curCount = MasterData.MyMasterData.m_MasterMissionCount;
                int totalCount = GlobeVar._GameConfig.m_ApprenticeMissionMax;
                // The float cast keeps the ratio from being truncated to 0 by integer division.
                // Master missions are measured against the apprentice-side cap; for example, 3 of
                // 10 gives 0.3 and "3/10".
                m_Slider.value = (float)curCount / totalCount;
                m_SliderText.text = string.Format("{0}/{1}", curCount, totalCount);
                // The grid is emptied before the single master row is added, so repeated calls do
                // not stack rows.
                Utils.CleanGrid(m_Grid.gameObject);
                if (MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue)//将师傅显示在右边的列表中
                {
                    GameObject gParent = m_Grid.gameObject;
                    GameObject gItem = AssetManager.InstantiateObjToParent(m_StandardItem.gameObject, gParent.transform, MasterData.MyMasterData.m_MasterGUID.ToString());
                    if (gItem != null)
                    {
                        if (gItem.GetComponent<MasterInfoItem>() != null)
                        {
                            gItem.GetComponent<MasterInfoItem>().InitAsReal(MasterData.MyMasterData.m_MasterGUID, "official");
                            gItem.GetComponent<MasterInfoItem>().InitProMaster(MasterData.MyMasterData.m_bHaveProMaster);
                        }
                    }
                }
                m_Grid.Reposition();
                m_Scroll.DisableSpring();
                m_Scroll.ResetPosition();
            }
            else//师徒关系不存在，则显示自己没有师傅
            {
                Utils.CleanGrid(m_Grid.gameObject);
                GameObject gParent = m_Grid.gameObject;
                // With no master, one placeholder row named "0" is shown instead.
                GameObject gItem = AssetManager.InstantiateObjToParent(m_StandardItem.gameObject, gParent.transform, "0");
                if (gItem != null)
                {
                    if (gItem.GetComponent<MasterInfoItem>() != null)
                    {
                        // With no apprentices the empty master slot is shown unlocked; having
                        // apprentices locks it.
                        if (MasterData.GetApprenticeCount() <= 0)
                            gItem.GetComponent<MasterInfoItem>().InitAsUnLock(MasterInfoItem.Lock_Type.No_Master);
                        else
                            gItem.GetComponent<MasterInfoItem>().InitAsLock(MasterInfoItem.Lock_Type.No_Master_But_Apprentice);
                    }
                }
                m_Grid.Reposition();
                m_Scroll.DisableSpring();
                m_Scroll.ResetPosition();
            }
        }
    }

    public void UpdateMyApprenticeShow()
    {
        
        m_SliderText.text = string.Empty;
        m_Slider.value = 0;
        if (ObjManager.MainPlayer != null)
        {
            Utils.CleanGrid(m_Grid.gameObject);
            GameObject gParent = m_Grid.gameObject;
            bool bHaveApprentice = false;
            // One row is built per slot in m_ApprenticeGUID. A value of 0 or UInt64.MaxValue is an
            // empty slot and gets its lock state from GetApprenticeStatus. Real apprentice rows
            // are named by GUID, empty slots by index.
            for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
            {
                ulong guid = MasterData.MyMasterData.m_ApprenticeGUID[i];
                if (guid != 0 && guid != UInt64.MaxValue)
                {
                    GameObject gItem = AssetManager.InstantiateObjToParent(m_StandardItem.gameObject, gParent.transform, guid.ToString());
					if(gItem != null)
                    {
						if(gItem.GetComponent<MasterInfoItem>() != null)
                        {//显示徒弟的信息
                            gItem.GetComponent<MasterInfoItem>().InitAsReal(guid, "official");
							gItem.GetComponent<MasterInfoItem>().InitProApprentice(MasterData.IsMyProApprentice(guid));
                        }
                    }
                    bHaveApprentice = true;
                }
                else
                {
                    GameObject gItem = AssetManager.InstantiateObjToParent(m_StandardItem.gameObject, gParent.transform, i.ToString());
                    if (gItem != null)
                    {
                        if (gItem.GetComponent<MasterInfoItem>() != null)
                        {//显示空的可以添加徒弟的信息
                            MasterInfoItem.Lock_Type lockType = GetApprenticeStatus(i);
                            if (lockType == MasterInfoItem.Lock_Type.No_Apprentice)
                            {
                                gItem.GetComponent<MasterInfoItem>().InitAsUnLock(lockType);
                            }
                            else
                            {
                                gItem.GetComponent<MasterInfoItem>().InitAsLock(lockType);
                            }
                        }
                    }
                }
            }
            m_Grid.Reposition();
            m_Scroll.DisableSpring();
            m_Scroll.ResetPosition();
            // The slider is filled only when at least one real apprentice is listed, measured
            // against the master-side cap. Otherwise it stays at 0 with empty text from the start
            // of the method.
            if (bHaveApprentice)
            {
                int curCount = MasterData.MyMasterData.m_MasterMissionCount;
                int totalCount = GlobeVar._GameConfig.m_MasterMissionMax;
                m_Slider.value = (float)curCount / totalCount;
                m_SliderText.text = string.Format("{0}/{1}", curCount, totalCount);
            }
        }
    }

    /// <summary>
    /// Having a master locks every empty apprentice slot. Otherwise slots 0, 1 and 2 need total
    /// master points of at least 360, 1200 and 2500. For example, 1300 points unlocks slots 0 and
    /// 1, while slot 2 returns No_Enough_MasterP3. Any index above 2 is unlocked.
    /// </summary>
    private MasterInfoItem.Lock_Type GetApprenticeStatus(int index)
    {
        if (MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue)
        {
            return MasterInfoItem.Lock_Type.No_Apprentice_But_Master;
        }
        int curScore = MasterData.MyMasterData.m_TotalMasterPoint;
        if (index == 0)
        {
            if (curScore >= 360)
            {
                return MasterInfoItem.Lock_Type.No_Apprentice;
            }
            else
            {
                return MasterInfoItem.Lock_Type.No_Enough_MasterP1;
            }
        }
        else if (index == 1)
        {
            if (curScore >= 1200)
            {
                return MasterInfoItem.Lock_Type.No_Apprentice;
            }
            else
            {
                return MasterInfoItem.Lock_Type.No_Enough_MasterP2;
            }
        }
        else if (index == 2)
        {
            if (curScore >= 2500)
            {
                return MasterInfoItem.Lock_Type.No_Apprentice;
            }
            else
            {
                return MasterInfoItem.Lock_Type.No_Enough_MasterP3;
            }
        }
        else
        {
            return MasterInfoItem.Lock_Type.No_Apprentice;
        }
    }

    public void OnClickGotoMission()
    {
        //现有师傅师徒任务数量
        int Curcount = 0;
        //最大师傅师徒任务数量
        int MaxCount = 0;

        //有师傅
        if (MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue)
        {
            Curcount = MasterData.MyMasterData.m_MasterMissionCount;
            MaxCount = GlobeVar._GameConfig.m_ApprenticeMissionMax;
        }
        else if (MasterData.GetApprenticeCount() > 0)
        {
            Curcount = MasterData.MyMasterData.m_MasterMissionCount;
            MaxCount = GlobeVar._GameConfig.m_MasterMissionMax;
        }

        //满了
        if (MaxCount > 0 && Curcount >= MaxCount)
        {
            Utils.CentreNotice(4821);
            return;
        }

        //今日完成
        if (MasterData.MyMasterData.m_FinishMasterToday > 0)
        {
            Utils.CentreNotice(4902);
            return;
        }


        Utils.AutoGoTo((int)NpcFuncType.NFT_MonsterTeacher);
    }

    
    public void OnClickAbandonMission()
    {
        MasterData.AbandonMasterMission();
    }

    /// <summary>
    /// Called by rows when clicked; the GUID is only stored until the next UpdateOfficial.
    /// </summary>
    public void OnClickOneInfo(ulong guid)
    {
        m_ClickedGUID = guid;
    }

    public void OnClickChat()
    {
        if (m_ClickedGUID != UInt64.MaxValue)
        {
            // Opening the social UI completes asynchronously; the friend lookup and panel setup
            // continue in AfterOpenSocialUI.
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
            // The relation view is opened, then the static routing fields are filled, then the
            // panel is updated, so the update sees the chosen friend.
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
            MasterRootLogic.SavedTabName = "MyMaster";
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }

    /// <summary>
    /// 解除师徒关系，需要判断自己是否有师傅
    /// </summary>
    public void OnClickBreakMaster()
    {

        // With a master, only clicking that master opens the confirmation. With no master but
        // apprentices, any selected GUID found in the friend list does. With neither, or a GUID
        // missing from the friend list, nothing happens. The notice is shown only when there is no
        // main player or no selection.
        if (ObjManager.MainPlayer != null && m_ClickedGUID != UInt64.MaxValue)
        {
            //师徒关系存在
            //如果点击的师傅或者徒弟是师傅或者徒弟的时候才有效果；否则没有效果
            if (MasterData.MyMasterData.m_MasterGUID != UInt64.MaxValue)
            {
                if (MasterData.MyMasterData.m_MasterGUID == m_ClickedGUID)
                {
                    Relation player = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(m_ClickedGUID);
                    if (player != null)
                    {
                        string content = StrDictionary.GetClientDictionaryString("#{4840}", player.Name);
                        MessageBoxController.OpenOKCancelBox(content, "", OnBreakMasterOK);
                    }
                }
            }
            else if(MasterData.GetApprenticeCount() > 0)
            {
                Relation player = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(m_ClickedGUID);
                if (player != null)
                {
                    string content = StrDictionary.GetClientDictionaryString("#{4836}", player.Name);
                    MessageBoxController.OpenOKCancelBox(content, "", OnBreakMasterOK);
                }
            }
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }

    private void OnBreakMasterOK()
    {
        // m_ClickedGUID is read again when the box is confirmed, not when it was opened. After the
        // break request, the whole master root UI is closed.
        if (m_ClickedGUID != UInt64.MaxValue)
        {
            MasterData.BreakMaster(m_ClickedGUID);
            UIManager.CloseUI(UIInfo.MasterRoot);
        }
        else
        {
            Utils.CentreNotice(4949);
        }
    }

    /// <summary>
    /// 改变某人是否为师徒
    /// </summary>
    public void HandleProApprenticeAddToAppren()
    {
        // Redraws only while the master sub-tab is showing. Unlike UpdateOfficial, this leaves
        // m_ClickedGUID and the master point text unchanged.
        if(m_bMyMaster)
        {
            UpdateMyMasterShow();
        }
    }

    /// <summary>
    /// 取消师徒之间是否为师徒
    /// </summary>
    public void HandleProApprenticeCancelToAppren()
    {
        if (m_bMyMaster)
        {
            UpdateMyMasterShow();
        }
    }
}
