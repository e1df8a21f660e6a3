/*
 * Drives three social UI panels of a Unity NGUI client: a mail composer, a master/apprentice info
 * card, and the master/apprentice root window. The composer lists valid friends as recipients and
 * sends a player-search packet. When the reply arrives through GUIData.delPlayerFindResult, it
 * rebuilds that list, and it sends the filtered mail body once the recipient and a UTF-8 byte
 * limit pass. The info card is reset by CleanUp and then filled in one of three modes: unlocked
 * placeholder, locked notice, or friend data read from the friend list. The root window registers
 * as the static instance while enabled, shows tabs by config and player level, and sends a packet
 * with isOpen 1 on enable and 0 on disable.
 */
using UnityEngine;
using System;
using System.Text;
using ProtobufPacket;

//邮件写邮件逻辑控制文件
public class WriteMailLogic : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null whenever no composer
    /// exists.
    /// </summary>
    static WriteMailLogic m_Instance;
    public UILabel m_ReaderName;
    public UIInput m_MailContent;
    /// <summary>
    /// Recipient guid, where 0 means no recipient has been chosen; OnClickSendMail refuses to send
    /// while it is 0.
    /// </summary>
    ulong m_ReaderGuid;
    public UIGrid m_PlayersGrid;
    public UILabel m_SearchButtonText;
    public UIInput m_SearchContent;
    /// <summary>
    /// True from sending a find packet until the user cancels; OnSearch uses it to toggle between
    /// search and cancel, and UpdatePlayerFindResult ignores replies while it is false.
    /// </summary>
    public bool m_bSearching = false;
    public UILabel m_SearchLabel;
    public UILabel m_SearchResult;
    public TweenAlpha m_TweenAlpha;
    public MailTargetItem m_StandardTargetItem;
    MailTargetItem m_Selected;

    /// <summary>
    /// Static hand-off that lets other code preset a recipient before the panel opens.
    /// CheckReadyData reads it at the end of OnEnable and OnDisable clears it, so a preset lasts
    /// for one opening only.
    /// </summary>
    public static ulong ready_guid = 0;
    public static string ready_name = string.Empty;
    /// <summary>
    /// Limit in UTF-8 bytes, not characters; the counter shows it divided by 3, so 240 appears as
    /// 80.
    /// </summary>
    public static int MaxMailContentLength = 240;

    /// <summary>
    /// Copy of the search text taken when the packet was sent, so reply handling matches friend
    /// names against what was searched even if the input has changed since.
    /// </summary>
    string strSearch = "";

    //计数器
    public UILabel m_TextNumber;

    //发送按钮
    public UIButton m_SendButton;
#region Basic Func
    public static WriteMailLogic Instance()
    {
        return m_Instance;
    }


    /// <summary>
    /// When the content becomes empty, the alpha tween is restarted and enabled; once text exists,
    /// it is reset and disabled. The isActiveAndEnabled guards stop repeated change events from
    /// restarting a running tween.
    /// </summary>
    public void OnContentChange()
    {
        if (m_MailContent.value.Length == 0)
        {
            if (!m_TweenAlpha.isActiveAndEnabled)
            {
                m_TweenAlpha.ResetToBeginning();
                m_TweenAlpha.enabled = true;
            }     
        }
        else
        {
            if (m_TweenAlpha.isActiveAndEnabled)
            {
                m_TweenAlpha.ResetToBeginning();
                m_TweenAlpha.enabled = false;
            }               
        }

        UpdateText();
    }

    void UpdateText()
    {
        // Bytes are counted because the limit is in bytes: an ASCII character takes 1 byte and a
        // CJK character takes 3.
        int byteNum = Encoding.UTF8.GetBytes(m_MailContent.value).Length;
        int showMaxNum = MaxMailContentLength / 3;
        // Rounds up so any partial unit counts. For example, "ab" is 2 bytes, and ceil(0.67) gives
        // 1; two CJK characters are 6 bytes and give 2; 241 bytes give ceil(80.33) = 81 against a
        // maximum of 80.
        int showNum = (int)System.Math.Ceiling(byteNum / 3.0);
        //超出限制进行提示
        if (byteNum > MaxMailContentLength)
        {
            // Over the limit, the count gets its own NGUI color tag ahead of the shared one, and
            // sending is disabled; OnClickSendMail still rechecks the byte length itself.
            m_TextNumber.text = "[cb2626]" + showNum.ToString() + "[3E1803FF]/" + showMaxNum.ToString();
            m_SendButton.isEnabled = false;
        }
        else
        {
            m_TextNumber.text = "[3E1803FF]" + showNum.ToString() + "/" + showMaxNum.ToString();
            m_SendButton.isEnabled = true;
        }
    }

    void CheckReadyData()
    {
        // Both a nonzero guid and a non-empty name are required; if either is missing, the
        // recipient cleared by ClearInfo stays in place.
        if (ready_guid > 0 && ready_name.Length > 0)
        {
            m_ReaderGuid = ready_guid;
            m_ReaderName.text = ready_name;
        }
    }

    void CleanReadyData()
    {
        ready_guid = 0;
        ready_name = string.Empty;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Works as a toggle. Empty input while not searching only shows a notice. While searching, a
    /// click cancels: it restores texts, hides the no-result label and rebuilds the friend list.
    /// Otherwise it sends a search.
    /// </summary>
    public void OnSearch()
    {
        if(m_SearchContent.value.Length<=0&&!m_bSearching)
        {
            Utils.CentreNotice(StrDictionary.GetDicByID(1080), false);
            return;
        }

        if(m_bSearching)
        {
            m_bSearching = false;
            m_SearchContent.value = string.Empty;
            m_SearchButtonText.text = StrDictionary.GetDicByID(524);
            m_SearchLabel.text = StrDictionary.GetDicByID(1058);
            m_SearchResult.gameObject.SetActive(false);
            UpdateFriendList();
        }
        else
        {
            //发送搜索
            CG_FINDPLAYER_PAK sender = new CG_FINDPLAYER_PAK();
            // The guid field carries ulong.MaxValue rather than a player id; the lookup text goes
            // in Name.
            sender.data.Guid = ulong.MaxValue;
            sender.data.Name = m_SearchContent.value;
            sender.SendPacket();

            m_bSearching = true;
            m_SearchButtonText.text = StrDictionary.GetDicByID(519);
            m_SearchLabel.text = StrDictionary.GetDicByID(234);
            m_SearchResult.gameObject.SetActive(false);
            strSearch = m_SearchContent.value;


            // The grid is emptied right away, so old entries are not shown while waiting.
            // UpdatePlayerFindResult later refills it or shows the no-result label.
            Utils.CleanGrid(m_PlayersGrid.gameObject);
        }
    }

    /// <summary>
    /// Resets the recipient to 0, the placeholders and the search state, then calls UpdateText, so
    /// the counter reads 0/80 and the send button is enabled.
    /// </summary>
    void ClearInfo()
    {
        m_ReaderName.text = StrDictionary.GetDicByID(755);
        m_MailContent.defaultText = StrDictionary.GetDicByID(878);
        m_MailContent.value = string.Empty;
        m_ReaderGuid = 0;

        m_SearchButtonText.text = StrDictionary.GetDicByID(524);
        m_SearchLabel.text = StrDictionary.GetDicByID(1058);
        m_bSearching = false;
        m_SearchContent.defaultText = StrDictionary.GetDicByID(523);
        m_SearchContent.value = string.Empty;
        m_SearchResult.gameObject.SetActive(false);
        strSearch = string.Empty;

        UpdateText();
    }
#endregion

#region FriendList Function
    /// <summary>
    /// The order matters: selection and fields are cleared first, then the list is filled and the
    /// result handler subscribed. CheckReadyData runs last so a preset recipient overrides the
    /// cleared one.
    /// </summary>
    void OnEnable()
    {
        m_Selected = null;
        ClearInfo();
        UpdateFriendList();

        // Pairs with the removal in OnDisable, so only an enabled panel handles search replies.
        GUIData.delPlayerFindResult += UpdatePlayerFindResult;

        CheckReadyData();
    }

    void OnDisable()
    {
        GUIData.delPlayerFindResult -= UpdatePlayerFindResult;
        CleanReadyData();
    }

    /// <summary>
    /// Destroys the grid's children and instantiates one copy of the template per valid relation.
    /// Children are named index + 1000, so the first three are "1000", "1001" and "1002". Names
    /// stay four digits below 9000 entries, which keeps their string order equal to insertion
    /// order.
    /// </summary>
    void UpdateFriendList()
    {
        
        Utils.CleanGrid(m_PlayersGrid.gameObject);

        int nIndex = 0;
        foreach (System.Collections.Generic.KeyValuePair<ulong, Relation> pair in GameManager.PlayerDataPool.FriendList.RelationDataList)
        {
            if(pair.Value.IsValid())
            {
                GameObject newObj = AssetManager.InstantiateObjToParent(m_StandardTargetItem.gameObject, m_PlayersGrid.gameObject.transform, (nIndex++ + 1000).ToString());

                // Skips the entry if instantiation returned null or the copy lacks a
                // MailTargetItem.
                if (newObj != null && newObj.GetComponent<MailTargetItem>() != null)
                {
                    newObj.GetComponent<MailTargetItem>().UpdateInfo(pair.Value, this);
                }
            }
        }

        // Lays out the children that were just added.
        m_PlayersGrid.Reposition();
    }

    /// <summary>
    /// Items are compared by Key. Clicking the item already selected returns early and keeps the
    /// draft; picking a different one first deselects the previous item.
    /// </summary>
    public void OnSelectTarget(MailTargetItem data)
    {
        if(m_Selected!=null)
        {
            if (m_Selected.Key == data.Key)
            {
                return;
            }
            else
            {
                m_Selected.OnDisselect();
            }
        }

        m_ReaderGuid = data.Key;
        m_ReaderName.text = data.Name;
        // Switching recipient discards any text already typed.
        m_MailContent.value = string.Empty;

        m_Selected = data;
    }

    public void UpdatePlayerFindResult(GC_FINDPLAYER packet)
    {
        if(!m_bSearching)
        {
            return;
        }

        bool bExist = false;
        // The search counts as found only when Ret is present and equals 0; a reply without Ret is
        // treated as not found.
        if (packet.has_Ret)
        {
            if (packet.Ret == 0)
            {
                bExist = true;
            }
        }


        bool isFriend = false;
        System.String targetName = strSearch;
        // Friend names match when they contain the search text as a substring;
        // String.Contains(string) is ordinal and case-sensitive.
        foreach(System.Collections.Generic.KeyValuePair<ulong,Relation> pair in GameManager.PlayerDataPool.FriendList.RelationDataList)
        {
            if(pair.Value.IsValid())
            {
                if (pair.Value.Name.Contains(targetName))
                {
                    isFriend = true;
                    break;
                }
            }        
        }

        // The list is rebuilt if the server found a player or any valid friend matched; otherwise
        // only the no-result label is shown. For example, a nonzero Ret with a friend named
        // "Alice" and the search "Ali" still rebuilds the list.
        if (bExist || isFriend)
        {
            Utils.CleanGrid(m_PlayersGrid.gameObject);

            int nIndex = 0;
            // guid, Name and Level are read as parallel lists indexed by i, so Name and Level must
            // hold at least guid.Count entries.
            int infoLen = packet.guid.Count;

            //显示非好友的客户端包的查找结果
            for (int i = 0; i < infoLen; ++i)
            {
                // An entry with a zero guid, an empty name or a zero level is skipped without
                // using up an index.
                if (packet.guid[i] > 0 && packet.Name[i].Length > 0 && packet.Level[i] > 0)
                {
                    GameObject newObj = AssetManager.InstantiateObjToParent(m_StandardTargetItem.gameObject, m_PlayersGrid.gameObject.transform, (nIndex++ + 1000).ToString());
                    if (newObj != null && newObj.GetComponent<MailTargetItem>() != null)
                    {
                        newObj.GetComponent<MailTargetItem>().UpdateInfo(packet.guid[i], packet.Name[i], packet.Level[i], this);
                    }
                }
            }

            //显示好友网络包的查找结果
            foreach (System.Collections.Generic.KeyValuePair<ulong, Relation> pair in GameManager.PlayerDataPool.FriendList.RelationDataList)
            {
                if (pair.Value.IsValid())
                {
                    if (pair.Value.Name.Contains(targetName))
                    {
                        //显示客户端的
                        GameObject newObj = AssetManager.InstantiateObjToParent(m_StandardTargetItem.gameObject, m_PlayersGrid.gameObject.transform, (nIndex++ + 1000).ToString());

                        if (newObj != null && newObj.GetComponent<MailTargetItem>() != null)
                        {
                            newObj.GetComponent<MailTargetItem>().UpdateInfo(pair.Value, this);
                        }
                    }
                }
            }

            m_PlayersGrid.Reposition();

        }
        else
        {
            m_SearchResult.gameObject.SetActive(true);
        }
    }
#endregion

    /// <summary>
    /// Checks run in order: recipient, empty content, then byte limit. The first failure opens an
    /// OK box and stops; after a send, the content is cleared but the recipient is kept.
    /// </summary>
    public void OnClickSendMail()
    {
        //check目标
        if (string.IsNullOrEmpty(m_ReaderName.text) || m_ReaderGuid <= 0)
        {
            MessageBoxController.OpenOKBox(755, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }

        //check内容
        if (string.IsNullOrEmpty(m_MailContent.value) )
        {
            MessageBoxController.OpenOKBox(878, -1, null , MessageBoxController.PASSWORD.INVALID);
            return ;
        }
        if (System.Text.Encoding.UTF8.GetBytes(m_MailContent.value).Length > MaxMailContentLength)
        {
            MessageBoxController.OpenOKBox(1045, -1, null , MessageBoxController.PASSWORD.INVALID);
            return;
        }

        //过滤
        string txt = m_MailContent.value;
        // The filtered text is what gets sent; the length check above ran on the unfiltered text.
        string sendTxt = ChatFilter.StrFilter_Mail(txt);
        //发送邮件
        CG_MAIL_SEND_PAK packet = new CG_MAIL_SEND_PAK();
        packet.data.ReaderGuid = m_ReaderGuid;
        packet.data.Content = sendTxt;
        packet.SendPacket();
        m_MailContent.value = string.Empty;
    }
}



//我是分割线---以上是 WriteMailLogic.cs


//我是分割线---以下是 MasterInfoItem.cs
public class MasterInfoItem : MonoBehaviour 
{
	public UISprite m_HeadImage;
	public UITexture m_HeadTex;
	public UISprite m_InfoProfession;
	public UILabel m_InfoName;
	public UILabel m_InfoVIP;
	public UILabel m_InfoLv;
	public UILabel m_InfoCountName;
	public UILabel m_InfoCount;
	/// <summary>
	/// 0 means the card shows no player; OnClickTeam does nothing while it is 0.
	/// </summary>
	public ulong m_GUID = 0;
	/// <summary>
	/// Names the list the card belongs to; only "official" and "reserve" fill in friend data in
	/// InitAsReal and route clicks in OnClickItem.
	/// </summary>
	public string m_ParentName;
	public GameObject m_NormalObj;
	public GameObject m_LockObj;
	public GameObject m_UnlockObj;
	public UILabel m_LockText;
	public UILabel m_UnlockText;
	public UILabel m_ButtonText;
	public GameObject m_AddProBtn;
	public UISprite m_ProPic;
	/// <summary>
	/// Values start at 1, so they run from 1 to 7. InitAsUnLock handles the first two and
	/// InitAsLock the other five; any other type leaves the text blank after CleanUp.
	/// </summary>
	public enum Lock_Type
	{
		No_Master = 1,
		No_Apprentice,
		No_Enough_MasterP1,
		No_Enough_MasterP2,
		No_Enough_MasterP3,
		No_Master_But_Apprentice,
		No_Apprentice_But_Master,
	};
	/// <summary>
	/// Blanks every field and hides all three state roots, the add button and the badge. Each Init
	/// method calls it first and then shows exactly one root.
	/// </summary>
	void CleanUp()
	{
		m_GUID = 0;
		m_ParentName = string.Empty;
		m_HeadImage.spriteName = string.Empty;
		m_InfoProfession.spriteName = string.Empty;
		m_InfoName.text = string.Empty;
		m_InfoVIP.text = string.Empty;
		m_InfoLv.text = string.Empty;
		m_InfoCountName.text = string.Empty;
		m_InfoCount.text = string.Empty;
		m_NormalObj.SetActive(false);
		m_LockObj.SetActive(false);
		m_UnlockObj.SetActive(false);
		m_LockText.text = string.Empty;
		m_UnlockText.text = string.Empty;
		m_ButtonText.text = string.Empty;
		m_AddProBtn.SetActive(false);
		m_ProPic.gameObject.SetActive(false);
	}
	public void InitAsUnLock(Lock_Type type)
	{
		CleanUp();
		m_UnlockObj.SetActive(true);
		if(type == Lock_Type.No_Master)
		{
			m_UnlockText.text = StrDictionary.GetDicByID(4941);//未设置师父
			m_ButtonText.text = StrDictionary.GetDicByID(4947);//寻找师父
		}
		else if(type == Lock_Type.No_Apprentice)
		{
			m_UnlockText.text = StrDictionary.GetDicByID(4942);//未设置徒弟
			m_ButtonText.text = StrDictionary.GetDicByID(4948);//招收徒弟
		}
	}
	public void InitAsLock(Lock_Type type)
	{
		CleanUp();
		m_LockObj.SetActive(true);
		if (type == Lock_Type.No_Enough_MasterP1)
		{
			m_LockText.text = StrDictionary.GetDicByID(4943);
		}
		else if (type == Lock_Type.No_Enough_MasterP2)
		{
			m_LockText.text = StrDictionary.GetDicByID(4944);
		}
		else if (type == Lock_Type.No_Enough_MasterP3)
		{
			m_LockText.text = StrDictionary.GetDicByID(4945);
		}
		else if (type == Lock_Type.No_Master_But_Apprentice)
		{
			m_LockText.text = StrDictionary.GetDicByID(4939);//还没拜师，当不了师父
		}
		else if (type == Lock_Type.No_Apprentice_But_Master)
		{
			m_LockText.text = StrDictionary.GetDicByID(4940);//还没收徒，没有徒弟
		}	
	}
	public void GotoMasterNPC()
	{
		Utils.AutoGoTo(5);
	}
	/// <summary>
	/// The normal root is shown even if the parent name is neither list or the guid is not in the
	/// friend list; in that case the fields stay blank from CleanUp.
	/// </summary>
	public void InitAsReal(ulong guid, string parentname)
	{
		CleanUp();
		m_NormalObj.SetActive(true);
		m_GUID = guid;
		m_ParentName = parentname;
		if (parentname == "official" || parentname == "reserve")
		{
			Relation info = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(m_GUID);
			if (info != null)
			{
				m_InfoName.text = info.Name;
				m_InfoProfession.spriteName = Utils.GetProfessionIconName(info.Profession);
				// A VIP level of 0 leaves the VIP label empty.
				if (info.VipLevel > 0)
				{
					m_InfoVIP.text = string.Format("VIP{0}", info.VipLevel);
				}
				m_InfoLv.text = Utils.GetLevelName(info.Level);
				// Only the "reserve" list shows the mission count.
				if (parentname == "reserve")
				{
					m_InfoCountName.text = StrDictionary.GetDicByID(4871);//师门任务次数
					m_InfoCount.text = info.MasterMissionCount.ToString();//师门任务次数
				}
                // The profession and sex sprite is set first as a fallback; loadLittleHeadImage
                // can then replace it with the downloaded image.
                m_HeadImage.spriteName = Games.Chat.ChatTool.GetChatHeadPic(info.Profession, info.m_AvatarInfo.PlayerSex) ;

                //loadLittleHeadImage
                loadLittleHeadImage(info.PersonalLHPUrl);

                
			}

		}
	}

    /// <summary>
    /// InitProMaster drives the same m_ProPic, so whichever of the two runs last decides the badge.
    /// </summary>
    public void InitProApprentice(bool bProApprentice)
    {
        if (bProApprentice)
        {

            m_ProPic.gameObject.SetActive(true);
            m_ProPic.spriteName = "qinchuandizi" ;
        }
        else
        {
            m_ProPic.gameObject.SetActive(false);
        }
    }

    public void InitProMaster(bool bProMaster)
    {
        if (bProMaster)
        {
           
            m_ProPic.gameObject.SetActive(true);
            m_ProPic.spriteName = "qinchuanshifu" ;
        }
        else
        {
            m_ProPic.gameObject.SetActive(false);
        }
    }

    public void UpdateAddProBtnShow(bool bShow)
    {
       
        m_AddProBtn.SetActive(bShow);
    }

    public void OnClickTeam()
    {
        if (ObjManager.MainPlayer != null)
        {
            if (m_GUID != 0)
            {
                ObjManager.MainPlayer.ReqInviteTeam(m_GUID, 0);
            }
        }
    }
    /// <summary>
    /// Each tab instance is checked on its own, so both can receive the click when both exist.
    /// </summary>
    public void OnClickItem()
    {
        if (m_ParentName == "official" || m_ParentName == "reserve")
        {
            if (MasterTabOfficial.Instance() != null)
            {
                MasterTabOfficial.Instance().OnClickOneInfo(m_GUID);
            }
            if (MasterTabReserve.Instance() != null)
            {
                MasterTabReserve.Instance().OnClickOneInfo(m_GUID);
            }
        }
    }

    //请求小头像
    public void loadLittleHeadImage( string imageUrl )
    {
        // Creates the downloader singleton on first use before loading into the sprite and texture
        // pair.
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }
        AsyncImageDownload.Instance.LoadQcloudImage( imageUrl , m_HeadImage , m_HeadTex , AsyncImageDownload.LoadImageStyle.LITTLE ,true);
    }

    public void OnAddProApprenClick()
    {
        if (MasterProWindow.Instance() != null)
        {
            MasterProWindow.Instance().HandleChooseProApprenItemClick(m_GUID);
        }
    }

}



//我是分割线---以上是 MasterInfoItem.cs


//我是分割线---以下是 MasterRootLogic.cs
public class MasterRootLogic : MonoBehaviour 
{
	public TabController m_TabController;
	public GameObject m_FindMasterTab;
	public GameObject m_FindPupilTab;
	public GameObject m_MyMaster;
	public GameObject m_MyReserve;
	public UIGrid m_TagRootGrid;
	/// <summary>
	/// One-shot tab request: OnEnable switches to it and then clears it.
	/// </summary>
	public static string SavedTabName = string.Empty;
	private static MasterRootLogic m_Instance;
	public UILabel m_Master_Find;
	public UILabel m_Pupil_Find;
	public UILabel m_Master_My;
	public UILabel m_Master_Reserve;
	public UILabel m_Master_Find_Fress;
	public UILabel m_Pupil_Find_Fress;
	public UILabel m_Master_My_Fress;
	public UILabel m_Master_Reserve_Fress;
	/// <summary>
	/// One-shot flag: when set, OnCloseWindow reopens CopySceneRoot after closing this window and
	/// resets the flag.
	/// </summary>
	public static bool bOpenCopySceneRoot = false;
	public static MasterRootLogic Instance()
	{
		return m_Instance;
	}
	/// <summary>
	/// The order matters: the instance and tab callback are set and the labels and tab visibility
	/// are settled before a tab is chosen, then the server is told the UI is open.
	/// </summary>
	void OnEnable()
	{
		m_Instance = this;
		m_TabController.delTabChanged = OnTabChanged;
		InitTabName();
		DealWithFunctionOpening();
        // A saved tab takes priority over the config-based default.
        if (SavedTabName.Length > 0)
        {
            m_TabController.ChangeTab(SavedTabName);
            SavedTabName = string.Empty;
        }
        else if(Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenMasterAndPupilLb && (Games.GlobeDefine.GlobeVar._GameConfig.m_OpenMaster > 0))
        {
			bool bMyM = true;
			bool bMyR = true;
            if (bMyM)
            {
                m_TabController.ChangeTab("MyMaster");
            }
            else if (bMyR)
            {
                m_TabController.ChangeTab("ReservedMaster");
            }
            else
            {
                m_TabController.ChangeTab("FindMaster");
            }
        }
        CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK packet = new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK();
        packet.data.isOpen = 1;
        packet.SendPacket();    
	}
	/// <summary>
	/// The static view type is set before ClearCurlist and InitFindInfo, so the refreshed list uses
	/// the new type; tabs other than these two cause no action.
	/// </summary>
	public void OnTabChanged(TabButton tab)
	{
		if (tab.name == "FindMaster")
		{
			FindMasterAndPupilLogic.CurSeeMasterPupilType = (int)FindMasterAndPupilLogic.ST_SEEMASTERROPUILTYPE.ST_SEE_MASTER;
			if(FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns() != null)
			{
				FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().ClearCurlist();
				FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().InitFindInfo();
			}
		}
		else if(tab.name == "FindPupil")
		{
			FindMasterAndPupilLogic.CurSeeMasterPupilType = (int)FindMasterAndPupilLogic.ST_SEEMASTERROPUILTYPE.ST_SEE_PUPIL;
			if(FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns() != null)
			{
				FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().ClearCurlist();
				FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().InitFindInfo();
			}
		}
	}
	/// <summary>
	/// With the feature on, the find-pupil tab needs level 70 and the find-master tab needs level
	/// 10; a level-45 player sees find-master but not find-pupil. With no MainPlayer, both find
	/// tabs are left unchanged. With the feature off, the find-master tab is hidden and selected.
	/// </summary>
	void DealWithFunctionOpening()
	{
		if ((Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenMasterAndPupilLb) && (Games.GlobeDefine.GlobeVar._GameConfig.m_OpenMaster > 0))
		{
			if (ObjManager.MainPlayer != null)
			{
				if (ObjManager.MainPlayer.Level < 70)
				{
					m_FindPupilTab.SetActive(false);
				}
				else
				{
					m_FindPupilTab.SetActive(true);
				}
				if (ObjManager.MainPlayer.Level < 10)
				{
					m_FindMasterTab.SetActive(false);
				}
				else
				{
					m_FindMasterTab.SetActive(true);
				}
			}
			bool bMyM = true;
			bool bMyR = true;
			m_MyMaster.SetActive(bMyM);
			m_MyReserve.SetActive(bMyR);
		}
		else
		{
			m_FindMasterTab.SetActive(false);
			m_TabController.ChangeTab("FindMaster");
        }
        // Asks the grid to lay out again after tabs were shown or hidden.
        m_TagRootGrid.repositionNow = true;
	}
	/// <summary>
	/// Clears the instance and sends isOpen 0, matching the 1 sent in OnEnable.
	/// </summary>
	void OnDisable()
	{
		m_Instance = null;
        CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK packet = new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK();
        packet.data.isOpen = 0;
        packet.SendPacket();   
    }
	public void OnCloseWindow()
	{
		UIManager.CloseUI(UIInfo.MasterRoot);
		if (bOpenCopySceneRoot)
		{
			bOpenCopySceneRoot = false;
			UIManager.ShowUI(UIInfo.CopySceneRoot);
		}
	}
	/// <summary>
	/// Each tab has two labels, and both get the same string.
	/// </summary>
	void InitTabName()
	{
		m_Master_My.text = StrDictionary.GetDicByID(4938);
		m_Master_My_Fress.text = StrDictionary.GetDicByID(4938);
		m_Master_Reserve.text = StrDictionary.GetDicByID(4887);
		m_Master_Reserve_Fress.text = StrDictionary.GetDicByID(4887);
		m_Master_Find.text = StrDictionary.GetDicByID(6047);
		m_Master_Find_Fress.text = StrDictionary.GetDicByID(6047);
		m_Pupil_Find.text = StrDictionary.GetDicByID(6044);
		m_Pupil_Find_Fress.text = StrDictionary.GetDicByID(6044);
	}


    /// <summary>
    /// With MasterProWindow open, one specific help tip is shown and the generic tips are skipped.
    /// </summary>
    public void OnClickHelp()
    {
        if (MasterProWindow.Instance() != null)
        {
            Utils.HelpTips(8542, -1);
            return;
        }
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(4917), StrDictionary.GetDicByID(4918), null);
    }
}
