/*
 * Drives the role-creation screen. Profession and sex tabs choose which model is loaded and
 * animated, and a rotating set of tip sprites tweens in for the newly chosen profession.
 * Profession and sex are static, so the last choice carries over to later instances. Tab switches,
 * back and next are refused until avatarItem has finished loading and OnFadePlayOver has set
 * m_bFadePlayOver. For the jiuxian profession a per-sex, one-time cut-scene can replace the UI; it
 * is guarded by flags in LoginData that PlayCreateProfessionTV clears before playing.
 */
using UnityEngine;

using LitJson;

using Games.Table;
using Games.GlobeDefine;



// 创建角色界面
public class RoleCreateWindow : MonoBehaviour
{
    //TIP页签
    public TabController tabProfession=null;
    // 性别页签.
    public TabController tabSex=null;

    // 角色口袋.
    public LoginAvatarItem avatarItem=null;
    //性别类型。男0，女1
    public static int m_sexType = 0;

    /// <summary>
    /// Parallel arrays of tip slots: index i of each holds the tip, text and icon sprite of the
    /// same slot, and OnProfessionTabChange moves from one slot to the next.
    /// </summary>
    public UISprite[] sprProfessionTip = null;
    public UISprite[] sprProfessionText = null;
    public UISprite[] sprProfessionIcon = null;
    

    //职业ID
    public static int m_profession = 4;
    /// <summary>
    /// Slot currently shown; GetNextTipIndex wraps it, so with 3 slots index 2 is followed by 0.
    /// </summary>
    int m_professionTipIndex = 0;
    //默认位置
    Vector3 m_vecTipPos = new Vector3(-10f, -200f);


    /// <summary>
    /// Set when a model load is deferred; Update calls LoadAvatarItem once avatarItem.LoadFinish is
    /// true, then clears it.
    /// </summary>
    bool m_bWaitLoadModel = false;

    //所有动画播完,后面才加载模型,播完才可以创建角色
    bool m_bFadePlayOver = false;

    /// <summary>
    /// Wires the tab delegates; OnTabWillChange decides whether a tab press is accepted. The
    /// cut-scene check runs on every Start for the stored sex, whatever the profession.
    /// </summary>
    void Start()
    {
        //tab事件
        tabProfession.delTabChanged = this.OnProfessionTabChange;
        tabSex.delTabChanged = this.OnSexTabChange;

        tabProfession.delTabWillChange = this.OnTabWillChange;
        tabSex.delTabWillChange = this.OnTabWillChange;

        PlayCreateProfessionTV();
    }
 
    void Update()
	{
		if (m_bWaitLoadModel && avatarItem.LoadFinish)
		{
			LoadAvatarItem();
			m_bWaitLoadModel = false;
		}
	}

    void OnEnable()
    {
        // The next slot's sprites are hidden until a tab change shows them. With no tip sprites
        // GetNextTipIndex returns 0, which fails the length check, so the rest of OnEnable,
        // including the model load and the name request, is skipped.
        int nextTipIndex = GetNextTipIndex();
        if (nextTipIndex < 0 || nextTipIndex >= sprProfessionTip.Length)
            return;

        UISprite spriteTip = sprProfessionTip[nextTipIndex];
        UISprite spriteText = sprProfessionText[nextTipIndex];
        UISprite spriteIcon = sprProfessionIcon[nextTipIndex];

        spriteTip.gameObject.SetActive(false);
        spriteText.gameObject.SetActive(false);
        spriteIcon.gameObject.SetActive(false);

        if (!avatarItem.LoadFinish)
        {
            LoadAvatarItem();
        }
        else
        {
            m_bWaitLoadModel = true;
        }
        // Cleared on every enable, so back, next and tab changes wait for OnFadePlayOver again.
        m_bFadePlayOver = false;

        LoginData.RequestRandomNames();

		// A pending auto-select GUID is reported with message 8631 and reset to ulong.MaxValue, so
		// the message appears once.
		if(LoginData.m_autoSelectRoleGuid != ulong.MaxValue)
		{
			MessageBoxController.OpenOKBox(8631, 2, null);
			LoginData.m_autoSelectRoleGuid = ulong.MaxValue;
		}
    }

    // 下一个提示.
    int GetNextTipIndex()
    {
        // Returns 0 for an empty array so that the modulo never divides by zero.
        if (sprProfessionTip.Length <= 0)
            return 0;

        return (m_professionTipIndex + 1) % sprProfessionTip.Length;
    }

    // 页签变化.
    void OnProfessionTabChange(TabButton curButton)
    {
        int curProfession = -1;

        // Both the next and the current slot must be within all three arrays; otherwise the change
        // is ignored.
        int nextTipIndex = GetNextTipIndex();
        if (nextTipIndex < 0 || nextTipIndex >= sprProfessionTip.Length || nextTipIndex >= sprProfessionText.Length || nextTipIndex >= sprProfessionIcon.Length)
            return;

        UISprite spriteTip = sprProfessionTip[nextTipIndex];
        TweenPosition posTweenTip = spriteTip.GetComponent<TweenPosition>();
        TweenAlpha alphaTweenTip = spriteTip.GetComponent<TweenAlpha>();
        UISprite spriteText = sprProfessionText[nextTipIndex];
        TweenPosition posTweenText = spriteText.GetComponent<TweenPosition>();
        TweenAlpha alphaTweenText = spriteText.GetComponent<TweenAlpha>();
        UISprite spriteIcon = sprProfessionIcon[nextTipIndex];
        TweenPosition posTweenIcon = spriteIcon.GetComponent<TweenPosition>();
        TweenAlpha alphaTweenIcon = spriteIcon.GetComponent<TweenAlpha>();

        if (m_professionTipIndex < 0 || m_professionTipIndex >= sprProfessionTip.Length || m_professionTipIndex >= sprProfessionText.Length || m_professionTipIndex >= sprProfessionIcon.Length)
            return;

        UISprite curSpriteTip = sprProfessionTip[m_professionTipIndex];
        TweenPosition curPosTweenTip = curSpriteTip.GetComponent<TweenPosition>();
        TweenAlpha curAlphaTweenTip = curSpriteTip.GetComponent<TweenAlpha>();
        UISprite curSpriteText = sprProfessionText[m_professionTipIndex];
        TweenPosition curPosTweenText = curSpriteText.GetComponent<TweenPosition>();
        TweenAlpha curAlphaTweenText = curSpriteText.GetComponent<TweenAlpha>();
        UISprite curSpriteIcon = sprProfessionIcon[m_professionTipIndex];
        TweenPosition curPosTweenIcon = curSpriteIcon.GetComponent<TweenPosition>();
        TweenAlpha curAlphaTweenIcon = curSpriteIcon.GetComponent<TweenAlpha>();

        curProfession = -1;
        // Button names must be profession ids from 0 to RoleType_Max - 1 that have a
        // ProfessionConfigAll row; anything else is logged and ignored.
        if (!int.TryParse(curButton.name, out curProfession))
        {
            LogModule.ErrorLog("not define cur profession:" + curButton.name);
            return;
        }
        if (curProfession < 0 || curProfession >= (int)RoleType.RoleType_Max)
        {
            LogModule.ErrorLog("not define cur profession:" + curButton.name);
            return;
        }

        Tab_ProfessionConfigAll data = TableManager.GetProfessionConfigAllByID(curProfession, 0);
        if (data == null)
        {
            LogModule.ErrorLog("not define cur profession:" + curButton.name);
            return;
        }

        // The next slot's sprites are set before the same-profession check. Pressing the current
        // profession therefore updates them but plays nothing, keeps the slot index and does not
        // reload the model.
        spriteTip.spriteName = "zhiye";
        spriteText.spriteName = data.RoleCreateTextSpirits;
        spriteIcon.spriteName = data.RoleCreateIconSpirits;

        if (curProfession == m_profession)
            return;

        spriteTip.gameObject.SetActive(true);
        spriteText.gameObject.SetActive(true);
        spriteIcon.gameObject.SetActive(true);

        posTweenTip.ResetToBeginning();
        posTweenTip.PlayForward();
        alphaTweenTip.ResetToBeginning();
        alphaTweenTip.PlayForward();
        posTweenText.ResetToBeginning();
        posTweenText.PlayForward();
        alphaTweenText.ResetToBeginning();
        alphaTweenText.PlayForward();
        posTweenIcon.ResetToBeginning();
        posTweenIcon.PlayForward();
        alphaTweenIcon.ResetToBeginning();
        alphaTweenIcon.PlayForward();

        // The outgoing slot is hidden at once by zero alpha and stopped tweens, while the incoming
        // slot replays its position and alpha tweens from the start.
        curSpriteTip.alpha = 0;
        curPosTweenTip.enabled = false;
        curAlphaTweenTip.enabled = false;
        curSpriteText.alpha = 0;
        curPosTweenText.enabled = false;
        curAlphaTweenText.enabled = false;
        curSpriteIcon.alpha = 0;
        curPosTweenIcon.enabled = false;
        curAlphaTweenIcon.enabled = false;

        // Advancing the index makes the shown slot the current one, so the next change uses the
        // following slot.
        m_professionTipIndex = nextTipIndex;

        m_profession = curProfession;
        if (!avatarItem.LoadFinish)
        {
            LoadAvatarItem();
        }
        else
        {
            m_bWaitLoadModel = true;
        }

        //进来播放过了切换职业都不再播放了
        if (m_profession == (int)RoleType.RoleType_jiuxian)
        {   
            PlayCreateProfessionTV();
        }
    }

    /// <summary>
    /// 播放固定职业的过场
    /// </summary>
    public void PlayCreateProfessionTV()
    {
        // The flag for the current sex is cleared before the controller is checked, so the
        // cut-scene counts as played even when no controller exists and the method returns.
        if (m_sexType == 0)
        {
            if (!LoginData.m_bPlayCreateFenXiangnanProTV)
            {
                return;
            }
            LoginData.m_bPlayCreateFenXiangnanProTV = false;
        }
        else
        {
            if (!LoginData.m_bPlayCreateFenXiangnvProTV)
            {
                return;
            }
            LoginData.m_bPlayCreateFenXiangnvProTV = false;
        }


        if (UIControllerBase<LoginController>.Instance())
        {
            UIControllerBase<LoginController>.Instance().HideCreateRoleUI();
        }
        else
        {
            return;
        }

        //这个窗口没关，还是可以看到的
        avatarItem.DestroyAvatarAll();

        UIControllerBase<LoginController>.Instance().objRole.SetActive(false);

        if (UIControllerBase<LoginController>.Instance())
        {
            if (m_sexType == 0)
            {
                //播放TV
                UIControllerBase<LoginController>.Instance().PlayFenxiangNanTV();
            }
            else
            {
                UIControllerBase<LoginController>.Instance().PlayFenxiangNvTV();
            }
            //播放音效
            GameManager.SoundManager.PlaySoundEffect(711);
        }
        else
        {
            return;
        }
    }

    // 性别变化.
    void OnSexTabChange(TabButton curButton)
    {
        // Only a button named "nan" selects 0; any other name selects 1.
        int curSex = (curButton.name == "nan" ? 0 : 1);
        //同一个性别不再加载
        if (m_sexType == curSex)
            return;

        m_sexType = curSex;

        if (!avatarItem.LoadFinish)
        {
            LoadAvatarItem();
        }
        else
        {
            m_bWaitLoadModel = true;
        }

        //首次进入，和切换性别都播放
        if (m_profession == (int)RoleType.RoleType_jiuxian)
        {
            PlayCreateProfessionTV();
        }
    }
 
    bool OnTabWillChange(TabButton curButton)
    {
        // Returning false blocks the tab change until the model has loaded and the fade has
        // finished.
        if (!avatarItem.LoadFinish||!m_bFadePlayOver)
            return false;
        return true;
    }

    void LoadAvatarItem()
    {
        // The model uses the fixed visual arguments shown here rather than a saved look, then
        // model and camera are moved to the role-create position.
        avatarItem.LoadModel(LoginController.GetRoleBaseID(m_profession, m_sexType), m_profession, m_sexType, 0, 3, 1, 5, 94, 5, -1, -1);
        avatarItem.ChangeModelOffset(LoginController.LoginModel.RoleCreate);
        if (UIControllerBase<LoginController>.Instance() != null)
            UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleCreate, m_profession, m_sexType);

        // 播放动作.
        Tab_ProfessionConfigAll data = TableManager.GetProfessionConfigAllByID(m_profession, 0);
        if (data == null)
            return;
        // 男.
        if (m_sexType == 0)
        {
            GameManager.SoundManager.StopAllSoundEffect();
            avatarItem.PlayAnim(data.RoleCreateAnimIDM);
            GameManager.SoundManager.PlaySoundEffect(data.RoleCreateSoundIDM);
        }
        // 女.
        else if (m_sexType == 1)
        {
            GameManager.SoundManager.StopAllSoundEffect();
            avatarItem.PlayAnim(data.RoleCreateAnimIDF);
            GameManager.SoundManager.PlaySoundEffect(data.RoleCreateSoundIDF);
        }
    }

	// 返回角色选择.
	public void OnClickBack()
	{
        if (!m_bFadePlayOver)
            return;		
        // Back leads to server choice when the account has no roles and to role choice otherwise;
        // both require the fade to have finished.
        if (LoginData.listRoleData.Count == 0)
            UIControllerBase<LoginController>.Instance ().ShowServerChoose ();
        else
		    UIControllerBase<LoginController>.Instance().ShowChooseRole();
    }

	// 下一步.
	public void OnClickNext()
	{
        // Next requires both the finished fade and a loaded model.
        if (!m_bFadePlayOver || !avatarItem.LoadFinish)
            return;
		UIControllerBase<LoginController>.Instance().ShowAppearanceCreate();
    }

    // 淡入淡出播放完毕.
    public void OnFadePlayOver()
    {
        m_bFadePlayOver = true;
    }
}
