/*
 * Drives the personal space panel: it fills the profile labels from a Relation record and shows
 * either a downloaded head picture or a sprite picked by profession and sex. It also lists the
 * blacklist, edits the signature, uploads or deletes the head photo, builds a 3D preview model and
 * tweens the social root's panels while the signature input has focus. Local edits are written to
 * GameManager.PlayerDataPool.SelfRelationData, and server requests go out as packets or through
 * the main player. OnBlackListItemBeSelected stores the selected blacklist entry, and
 * OnClickDelBlackFriend reads it. m_MainModuleState and m_FunctionState record where the tweens
 * last left each panel, so a deselect only reverses a keyboard move that a select made.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Games.Chat;
using Games.LogicObj;
using Games.GlobeDefine;

public class PersonalSpace : MonoBehaviour
{
    //Cur Target info basic
    public UITexture m_mediumheadTex;//上传的图片资源
    /// <summary>
    /// The spriteName of this sprite always comes from ChatTool.GetChatHeadPic using profession and
    /// sex, whether or not an uploaded picture exists.
    /// </summary>
    public UISprite m_defaultHeadSp;
    public UISprite m_professionSp;
    public UILabel m_name;
    public UILabel m_playerLevel;
    public UILabel m_sex;
    public UILabel m_birthday;
    public UILabel m_location;
    public UILabel m_Textsign;
    public UnityEngine.GameObject m_UploadingNow;// 上传头像时的遮罩
    
    //black list
    public UIGrid m_blackListRoot;
    /// <summary>
    /// This is the template that Init_BlackList clones once for each valid blacklist entry.
    /// </summary>
    public FriendBlackListItem m_blackListItem;
    public UILabel m_signNatureShowLable;
    public UIInput m_signNatureInput;
    public GameObject m_signNatureInputWin;
    public GameObject m_EditPhotoPanel;
    /// <summary>
    /// Init_selfPage hides this panel, and OnClickEditPersonalSpace shows it filled with the
    /// player's own relation data.
    /// </summary>
    public AdressAndBirthdayEditor m_editPanel;

    /// <summary>
    /// Init hides this toggle when the player has no family. Otherwise it mirrors the family
    /// member's IsPersonAllow, and changes are sent by OnPersonAllowChange.
    /// </summary>
    public UIToggle m_PersonAllow;

    public UIViewport m_ModelView;
    /// <summary>
    /// CreateModelFakeObj creates this object on its first successful call, and later calls update
    /// its parts in place.
    /// </summary>
    private Obj_Fake m_ModelFakeObj;

    /// <summary>
    /// This is written when a blacklist item reports a selection and read by OnClickDelBlackFriend.
    /// It stays set after a delete request is sent.
    /// </summary>
    private Relation m_curSelectedBlackFrind;
//**********************************--------附加的----------********************************
    private Vector3 MainPos_Normal = new Vector3();
    private Vector3 MainPos_Function = new Vector3();
    private Vector3 MainPos_KeyBoard = new Vector3();
    private Vector3 FunctionPos_Normal = new Vector3();
    private Vector3 FunctionPos_MainModule = new Vector3();

    /// <summary>
    /// These record which position each tween last moved its panel to.
    /// </summary>
    private MainModuleState m_MainModuleState = MainModuleState.Normal;
    private FunctionWindowState m_FunctionState = FunctionWindowState.Normal;

    /// <summary>
    /// Hiding the photo panel here means it is closed whenever the space is shown again.
    /// </summary>
    private void OnDisable()
    {
        if (m_EditPhotoPanel)
            m_EditPhotoPanel.SetActive(false);
    }
	/// <summary>
	/// A null record returns before anything is touched, including the upload mask. Passing
	/// isneedToResetBlack false keeps the existing blacklist rows.
	/// </summary>
	public void Init( Relation info,bool isneedToResetBlack = true)//[关联数据]
	{
		if (info == null)
		{
			return;
		}

        if (m_UploadingNow != null)
        {
            m_UploadingNow.SetActive(false);
        }
		//自己的个人空间不需要参与以下的。
		Init_selfPage(isneedToResetBlack);//[第一次界面显示]

		//show data
		m_name.text = info.Name;
        SetSamsaraLevel(info.Level);
        // Sex 0 maps to #{521} and 1 maps to #{522}. Any other value falls back to #{520}.
        if (info.FriendSex == 0)
        {
            m_sex.text = StrDictionary.GetClientDictionaryString("#{521}");
        }
        else if (info.FriendSex == 1)
        {
            m_sex.text = StrDictionary.GetClientDictionaryString("#{522}");
        }
        else
        {
            m_sex.text = StrDictionary.GetClientDictionaryString("#{520}");
        }

        // An empty birthday or location shows the same #{520} text as an unknown sex. An empty
        // signature shows #{500}.
        m_birthday.text = (info.FriendBirthday.Length == 0 ? StrDictionary.GetClientDictionaryString("#{520}") : info.FriendBirthday);
        m_location.text = (info.FriendLocation.Length == 0 ? StrDictionary.GetClientDictionaryString("#{520}") : info.FriendLocation);
        m_signNatureShowLable.text = (info.PernalSign.Length == 0 ? StrDictionary.GetClientDictionaryString("#{500}") : info.PernalSign);

        // With a URL, the default sprite is still assigned before the download is requested and
        // the model view is hidden. Without one, the texture is hidden and the model view is left
        // as it was.
        if (info.PersonalLHPUrl.Length > 0)
        {
            m_defaultHeadSp.spriteName = Games.Chat.ChatTool.GetChatHeadPic(info.Profession, info.m_AvatarInfo.PlayerSex);
            SetLocalPersonalHeadPic(info.PersonalLHPUrl);
            m_ModelView.gameObject.SetActive(false);
        }
        else
        {
            m_mediumheadTex.gameObject.SetActive(false);
            m_defaultHeadSp.spriteName = Games.Chat.ChatTool.GetChatHeadPic(info.Profession, info.m_AvatarInfo.PlayerSex);
        }

        // When the player has a family but GetMainPlayerFamilyInfo returns null, the toggle keeps
        // whatever value it had before.
        if (!GameManager.PlayerDataPool.IsHaveFamily())
        {
            m_PersonAllow.gameObject.SetActive(false);
        }
        else
        {
            FamilyMember member = GameManager.PlayerDataPool.FamilyInfo.GetMainPlayerFamilyInfo();
            if (member != null)
            {
                // Only a stored 1 turns the toggle on. Every other value turns it off.
                m_PersonAllow.value = (member.IsPersonAllow == 1 ? true : false);
            }
        }
	}
    public void OnPersonAllowChange()
    {
        // The current toggle value is sent as is, with no local check that it changed.
        CG_ASK_CHANGE_ALLOWPERSON_PAK sentPacket = new CG_ASK_CHANGE_ALLOWPERSON_PAK();
        sentPacket.data.isallowperson = m_PersonAllow.value;
        sentPacket.SendPacket();
    }
	private void Init_selfPage(bool isneedToResetBlack = true)//[第一次界面显示]
	{  
		 m_editPanel.gameObject.SetActive(false);
         // The validator is reassigned on every Init, so a repeated assignment only replaces the
         // same delegate.
         m_signNatureInput.onValidate = GameInputFilter.OnInputValidator;

        if (isneedToResetBlack)
        {
            Init_BlackList();	//清空黑名单
        }
	}
	public void OnClickSwitchViewStatus()
	{
	}
	//PersonalVoiceSign
	public void OnClickPlayVoiceSign()
	{

	}
	public void OnClickRecordVoice()
	{

	}  
	//***过渡函数
	public void OnClickCheckPlayerInfo()//查看玩家详细信息
	{

	} 
	//国色玉容
	public void OnClickEditPersonalSpace()
	{
		// The editor is always filled with the player's own data, not the relation passed to Init.
		m_editPanel.gameObject.SetActive(true);
		m_editPanel.InitInfo(GameManager.PlayerDataPool.SelfRelationData,this);
	}
	//删除黑名单
    public void OnClickDelBlackFriend()
    {
        // A delete needs both a selected entry and a main player. The Guid is checked against the
        // local blacklist first, so a stale selection shows notice 107 instead of sending a
        // request. The list is not rebuilt here.
        if (null == m_curSelectedBlackFrind)
            return;
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
            return;
        if (!GameManager.PlayerDataPool.BlackList.IsExist(m_curSelectedBlackFrind.Guid))
        {
            Utils.CentreNotice(107,false);//您的黑名单中不存在该好友，请尝试重新刷新列表
            return;
        }
        else
            mainPlayer.ReqDelBlack(m_curSelectedBlackFrind.Guid);
    }
	// 黑名单相应的处理函数
	public void Init_BlackList()
	{
        // The grid is emptied first so that repeated calls do not duplicate rows.
        Utils.CleanGrid(m_blackListRoot.gameObject);
        int index = 0;
        foreach (KeyValuePair<UInt64, Relation> iter in GameManager.PlayerDataPool.BlackList.RelationDataList)
        {
            //添加元素
            if (iter.Value.IsValid())
            {
                // index grows only for valid entries, so the clones are named 1000, 1001 and so
                // on. The names keep four digits, and their alphabetical order matches insertion
                // order up to 8999.
                GameObject newItem = AssetManager.InstantiateObjToParent(m_blackListItem.gameObject, m_blackListRoot.gameObject.transform, (index++ + 1000).ToString());
                if (newItem != null && newItem.GetComponent<FriendBlackListItem>() != null)
                {
                    newItem.GetComponent<FriendBlackListItem>().Init(iter.Value, this);
                }
            }
        }
        // This flag asks the grid to lay out its new children again.
        m_blackListRoot.repositionNow = true;
	}
	/// <summary>
	/// Each FriendBlackListItem receives this component in its Init and calls back here when it is
	/// picked.
	/// </summary>
	public void OnBlackListItemBeSelected(Relation item)
	{
		//itembeSelected
		m_curSelectedBlackFrind = item;
	}
    //所有改变sign都默认为修改自己的信息
    public void OnTextSignSubmit()
    {
		// The text is filtered first so that the comparison, the stored value and the request all
		// use the same cleaned text. An unchanged signature returns early and leaves the input
		// window open.
		m_signNatureInput.value = ChatFilter.StrFilter_Space(m_signNatureInput.value); 
		
        if (GameManager.PlayerDataPool.SelfRelationData.PernalSign == m_signNatureInput.value)
            return;
        // The local data and label are updated before the main player check. With no main player,
        // the new signature shows locally but is never sent, and the window stays open.
        GameManager.PlayerDataPool.SelfRelationData.PernalSign = m_signNatureInput.value;
        m_signNatureShowLable.text = m_signNatureInput.value;

        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
            return;

        mainPlayer.ReqSaveTextSign(m_signNatureInput.value);
        m_signNatureInputWin.SetActive(false);
    }

    public void SetSamsaraLevel(int level)
    {
        string strLevel = "";

        int nSamsara = 0;
        int nBaseLevel = 0;
        // CalcSamsara splits the raw level into a samsara count and a base level. Only the base
        // level is formatted, with #{897} when the count is above zero and #{1506} otherwise.
        Utils.CalcSamsara(level, ref nSamsara, ref nBaseLevel);

        if (nSamsara > 0)
        {
            strLevel = StrDictionary.GetClientDictionaryString("#{897}", nBaseLevel);
        }
        else
        {
            strLevel = StrDictionary.GetClientDictionaryString("#{1506}", nBaseLevel);
        }
        m_playerLevel.text = strLevel;
    }

    public void OnClickOpenSignNatureInputWin()
    {
        if (m_signNatureInputWin.activeInHierarchy)
            m_signNatureInputWin.SetActive(false);
        else
        {
            // The placeholder shows the player's current signature, or #{500} when it is empty.
            m_signNatureInput.defaultText = (GameManager.PlayerDataPool.SelfRelationData.PernalSign.Length == 0 ? StrDictionary.GetClientDictionaryString("#{500}") : GameManager.PlayerDataPool.SelfRelationData.PernalSign);
            m_signNatureInputWin.SetActive(true);
        }
    }

    public void OnClickOpenEditPhotoBtn()
    {
        if (m_EditPhotoPanel.activeInHierarchy)
            m_EditPhotoPanel.SetActive(false);
        else if(!m_EditPhotoPanel.activeInHierarchy)
        {
            // Opening needs level 50 or more, so level 49 shows #{2371}. The level check is
            // skipped when there is no main player. The config flag is checked next.
            if (null != ObjManager.MainPlayer && ObjManager.MainPlayer.Level < 50)
            {
                Utils.CentreNotice("#{2371}");
                return;
            }
            if (!GlobeVar._GameConfig.m_bOpenSelfDefinitionPhoto)
            {
                Utils.CentreNotice("#{4205}");
            }
            else
            {
                m_EditPhotoPanel.SetActive(true);
            }
        }
    }
    public void OnClickPickPhotoFromFold()     //野蛮方法
    {
        // The cooldown is server time minus the stored last upload time, cut to whole seconds.
        // Exactly 10800 seconds (3 hours) still blocks, while 10801 lets the picker open.
        DateTime nowTime = Utils.GetServerDateTime();
        DateTime lastTime = Utils.GetAnsiDateTime(PlayerCommonData.GetCommonData(COMMONDATA.CD_UPLOADSELFPIC_CD_TIME));
        TimeSpan ts = nowTime - lastTime;
        int n = (int)ts.TotalSeconds;
        if (n <= 10800)               //相距3H
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{1942}"));            
            return;
        }        
        PlatformHelper.PickImage("head");
        // After the picker starts, the edit panel is toggled, which closes it when it is open.
        OnClickOpenEditPhotoBtn();
    }    
    /// <summary>
    /// The platform picker delivers the chosen path here. Only null is rejected, so an empty string
    /// still sends the request.
    /// </summary>
    public void OnPhotoBePickedUp(string picrurePath)
    {
        LogModule.DebugLog("OnPhotoBePickedUp path: " +picrurePath);
        if (picrurePath == null)
        {
            Utils.CentreNotice("#{1944}");
            return;
        }
        CG_ASKFORPIC_SIGN_PAK packet = new CG_ASKFORPIC_SIGN_PAK();
        packet.data.filePath = picrurePath;
        // Type 0 asks for a head picture signature before the upload.
        packet.data.reqSignType = 0;            //headsign
        packet.SendPacket();
    }
    //del photo
    public void OnClickDelPic()     //可以不用，君为聊天删除
    {
        CG_ASK_FORDEL_SIGN_PAK packet = new CG_ASK_FORDEL_SIGN_PAK();
        // The stored head URL is sent as the file id, with request type 1. The local head view is
        // not changed here, and DelSelfPhoto does that separately.
        packet.data.fileId = GameManager.PlayerDataPool.SelfRelationData.PersonalLHPUrl;        //fielID
        packet.data.reqSignType = 1;                                                            //picturesign
        packet.SendPacket();
        OnClickOpenEditPhotoBtn();
    }

    /// <summary>DelSelfPhoto
    /// 删除自己设置的头像
    /// </summary>
    public void DelSelfPhoto()
    {
        // This hides the uploaded texture and restores the profession and sex sprite from the
        // player's own data, enabling both its GameObject and its component.
        m_mediumheadTex.gameObject.SetActive(false);
        m_defaultHeadSp.spriteName = Games.Chat.ChatTool.GetChatHeadPic(GameManager.PlayerDataPool.SelfRelationData.Profession, GameManager.PlayerDataPool.SelfRelationData.m_AvatarInfo.PlayerSex);
        m_defaultHeadSp.gameObject.SetActive(true);
        m_defaultHeadSp.enabled = true;
    }
    public void SetLocalPersonalHeadPic(string picurl)
    {
        if (AsyncImageDownload.Instance == null)
        {
            // The downloader singleton is created lazily on the first call.
            AsyncImageDownload.CreateSingleton();
        }
        // Both the sprite and the texture are passed, and the image is requested in MEDIUM style.
        AsyncImageDownload.Instance.LoadQcloudImage(picurl, m_defaultHeadSp, m_mediumheadTex, AsyncImageDownload.LoadImageStyle.MEDIUM, true);
    }
    public void CreateModelFakeObj(Relation data)
    {
        if(m_ModelView == null)
            return;
        if (GameManager.CurActiveScene == null)
            return;
        if (data == null)
            return;

        // The viewport renders through the current scene's UI camera.
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        AvatarLoadInfo newInfo = new AvatarLoadInfo();
        // Each part id is resolved for the target's profession and sex. These resolved ids are
        // compared with the current avatar below.
        newInfo.m_BodyId = Obj_Char.GetModelID(data.m_AvatarInfo.BodyId, data.Profession, data.m_AvatarInfo.PlayerSex, "Body");
        newInfo.m_FaceId = Obj_Char.GetModelID(data.m_AvatarInfo.FaceId, data.Profession, data.m_AvatarInfo.PlayerSex, "Face");
        newInfo.m_HairId = Obj_Char.GetModelID(data.m_AvatarInfo.HairId, data.Profession, data.m_AvatarInfo.PlayerSex, "Hair");

        newInfo.m_WeaponId = Obj_Char.GetModelID(data.m_AvatarInfo.WeaponId, data.Profession, data.m_AvatarInfo.PlayerSex, "Weapon");
        newInfo.m_TalismanId = Obj_Char.GetModelID(data.m_AvatarInfo.TalismanId, data.Profession, data.m_AvatarInfo.PlayerSex, "Talisman");

        newInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(data.m_AvatarInfo.WeaponRefineVisual, data.Profession, data.m_AvatarInfo.PlayerSex, true);
        newInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(data.m_AvatarInfo.WeaponRefineVisual, data.Profession, data.m_AvatarInfo.PlayerSex, false);

        int FakeObjId = Obj_Char.GetSpacePlayerFakeObjId(data.Profession, data.m_AvatarInfo.PlayerSex);

        // The fake object is created only once. After that, only parts whose resolved id differs
        // are changed, and the raw avatar ids are passed to each Change method.
        if (null == m_ModelFakeObj)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj(FakeObjId, newInfo, data.Profession, string.Empty, m_ModelView.transform);
        }
        else
        {
            m_ModelFakeObj.Profession = data.Profession;
            m_ModelFakeObj.SexType = data.m_AvatarInfo.PlayerSex;
            if (newInfo.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
                m_ModelFakeObj.ChangeBodyVisual(data.m_AvatarInfo.BodyId);
            if (newInfo.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
                m_ModelFakeObj.ChangeFaceVisual(data.m_AvatarInfo.FaceId);
            if (newInfo.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
                m_ModelFakeObj.ChangeHairVisual(data.m_AvatarInfo.HairId);

            if (newInfo.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
                m_ModelFakeObj.ChangeWeaponVisual(data.m_AvatarInfo.WeaponId);
            if (newInfo.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
                m_ModelFakeObj.ChangeTalismanVisual(data.m_AvatarInfo.TalismanId);

            // Both hands' refine effects are compared, but a single call refreshes them together.
            if (newInfo.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand ||
                newInfo.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
                m_ModelFakeObj.ChangeWeaponRefineVisual(data.m_AvatarInfo.WeaponRefineVisual);
        }
	}
    public void OnClickChangeModleOrTexture()
    {

    }

    //----------设置输入框相关--以下为自定义函数---------
    public void OnInputSelect()
    {
        // Positions are recomputed before use, even when the controller is missing, so the tweens
        // never run with the zero defaults.
        SetTweenInfo();
        if (SocialRootController.Instance() == null)
            return;
        //--Tween --------
        //当现在状态不在键盘输入的状态的时候，进入键盘输入状态（不是交互窗口）
        if (m_MainModuleState != MainModuleState.Keyboard)
        {
            // The keyboard position (0,350,0) is entered from either the Normal or the Function
            // position. The tween is reset before its endpoints are set so that PlayForward starts
            // from the new from value.
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Normal)
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Normal;
            if (m_MainModuleState == MainModuleState.Function)
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Function;
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_KeyBoard;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Keyboard;
        }
        //------如果交互窗口还没有降下来的话--------
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            SocialRootController.Instance().m_FunctionWindowTween.ResetToBeginning();
            SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_MainModule;
            SocialRootController.Instance().m_FunctionWindowTween.to = FunctionPos_Normal;
            SocialRootController.Instance().m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;

            SocialRootController.Instance().m_FunctionWindowBox.enabled = false;
        }
    }
    /// <summary>
    /// Only a keyboard move is undone here. The function window stays where OnInputSelect left it.
    /// </summary>
    public void OnInputDeselect()
    {
        if (SocialRootController.Instance() == null)
            return;

        //  取消选中事件响应  
        //--退出键盘状态 ，恢复回复界面
        if (m_MainModuleState == MainModuleState.Keyboard)
        {
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_Normal;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }
    private void SetTweenInfo(bool is_Leave = false)
    {
        MainPos_Normal = new Vector3(0, 0, 0);
        MainPos_KeyBoard = new Vector3(0, 350, 0);

        // A logic height of exactly 640 selects the first set of positions. Every other height
        // uses the second set.
        if (UIRootAdapter.GetLogicHeight() == 640)//iPhone5
        {
            MainPos_Function = new Vector3(0, 250, 0);
            FunctionPos_Normal = new Vector3(0, -790, 0);
            FunctionPos_MainModule = new Vector3(0, -390, 0);
            // Leaving makes the MainModule position equal the Normal one, so a tween between the
            // two would not move. Every call in this class uses the default false.
            if (is_Leave)
                FunctionPos_MainModule = new Vector3(0, -790, 0);
        }
        else //iPhone4S
        {
            MainPos_Function = new Vector3(0, 151, 0);
            FunctionPos_Normal = new Vector3(0, -890, 0);
            FunctionPos_MainModule = new Vector3(0, -490, 0);
            if (is_Leave)
                FunctionPos_MainModule = new Vector3(0, -890, 0);
        }
        
        if(SocialRootController.Instance() == null)
            return;
        // The function window is snapped to its Normal position and the tween start is set to
        // match, so any later tween begins there.
        SocialRootController.Instance().m_FunctionWindowTween.transform.localPosition = FunctionPos_Normal;
        SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_Normal;
    }
}
