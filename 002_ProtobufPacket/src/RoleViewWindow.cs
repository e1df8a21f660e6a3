/*
 * Role screen with tabs for role info, gene, psychic, title and peiyuan. The tab to open is held
 * in a static name, which OpenDefaultTab sets before showing the UI and OnEnable applies;
 * OnDisable resets it to the role-info tab. The gene and psychic tabs appear only from main-player
 * level 90 and 70, and opening a tab clears its red dot. The share button captures the screen to a
 * file and then opens the share UI.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using Games.Table;
using Games.GlobeDefine;
/// <summary>
/// class RoleViewWindow.
/// Desc: 角色界面.
/// </summary>
public class RoleViewWindow :UIControllerBase<RoleViewWindow>
{
    /// <summary>
    /// Tab控制.
    /// </summary>
    public TabController m_RoleViewTabContronller;
 
	/// <summary>
	/// 基因
	/// </summary>
	public GameObject m_GeneTab;
	
	//心魂
	public GameObject m_PsychicTab;
	
	/// <summary>
	/// 培元
	/// </summary>
    public GameObject m_PeiyuanTab;
	
	/// <summary>
	/// 标签容器
	/// </summary>
	public UIGrid m_TabGrid;

    /// <summary>
    /// 分享按钮.
    /// </summary>
    public GameObject m_ShareBtn;
    /// <summary>
    /// 屏幕是否能点击.
    /// </summary>
    private bool m_ShareFlag = true;
    /// <summary>
    /// 基因红点.
    /// </summary>
    public GameObject m_GeneRed;
    /// <summary>
    /// 心魂红点.
    /// </summary>
    public GameObject m_PsychicRed;
    /// <summary>
    /// 培元红点.
    /// </summary>
    public GameObject m_PeiyuanRed;
    /// <summary>
    /// 当前开启的标签，可以自主写tab
    /// </summary>
    private static string m_curTableName = "Tab1-RoleInfo";
    /// <summary>
    /// Awake窗口序列化时会被调用.
    /// </summary>
    void Awake()
    {
        // Registers this as the UIControllerBase instance and hooks tab changes before OnEnable
        // calls ChangeTab.
        SetInstance(this);

        m_RoleViewTabContronller.delTabChanged = this.OnTabChange;
    }
    void OnEnable()
    {
        if (ObjManager.MainPlayer != null)
        {
          
            // Sharing is allowed once per enable; OnScreenShotClick clears the flag and hides the
            // button.
            m_ShareFlag = true;
            m_ShareBtn.SetActive(true);

            m_GeneTab.SetActive(ObjManager.MainPlayer.Level >= 90);
            m_PsychicTab.SetActive(ObjManager.MainPlayer.Level >= 70);
            m_PeiyuanTab.SetActive(PeiYuanData.IsOpen());
            m_TabGrid.Reposition();
            m_RoleViewTabContronller.ChangeTab(m_curTableName);
            // Subscribed only when a main player exists, but OnDisable always unsubscribes;
            // removing an absent handler from a C# delegate has no effect.
            PlayerData.delegateGeneLevelChanged += UpdateGeneRed;
            UpdateGeneRed();
            UpdatePsychicRed();
            UpdatePeiYuanRed();
        }
        else
        {
            // Without a main player the gated tabs are hidden, and the stored tab name is not
            // applied.
            m_GeneTab.SetActive(false);
            m_PsychicTab.SetActive(false);
            m_PeiyuanTab.SetActive(false);
        }
    }

    void OnDisable()
    {
        m_curTableName = "Tab1-RoleInfo";
        PlayerData.delegateGeneLevelChanged -= UpdateGeneRed;
    }
  
	/// <summary>
	/// 切换链表
	/// </summary>
	/// <param name="_tabBt">TabBt.</param>
	public void OnTabChange(TabButton _tabBt)
	{
        // The chosen tab name is kept until OnDisable resets it.
        if (_tabBt != null)
        {
            m_curTableName = _tabBt.name;
        }

		//基础链表
        if (_tabBt.name == "Tab1-RoleInfo")
		{
		    
		}
		//基因
		if (_tabBt.name == "Tab2-Gene")
		{
		    // Opening the gene tab marks today's tip as seen before the red dot is recomputed.
		    GameManager.PlayerDataPool.SetGeneAlreadyTipToday();
		    UpdateGeneRed();
		}
		//心魂
        if (_tabBt.name == "Tab3-XingHun")
		{
            GameManager.PlayerDataPool.ShowPsychicRed = false;
		    UpdatePsychicRed();
		}
		//称号
        if (_tabBt.name == "Tab4-Title")
		{
		    
		}
        //培元
		if (_tabBt.name == "Tab5-PeiYuan")
		{
			GameManager.PlayerDataPool.ShowPeiYuanRed = false;
			UpdatePeiYuanRed();
		}
	}

    /// <summary>
    /// 关闭界面.
    /// </summary>
    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.RoleView);
    }

    //坐骑按钮响应
    public void OnClickMountButton()
    {
        UIManager.ShowUI(UIInfo.MountRoot);
    }

    //评价按钮响应
    public void OnClickCheckPower()
    {
        UIManager.ShowUI(UIInfo.CheckPowerRoot);
    }

    /// <summary>
    /// 分享按钮响应.
    /// </summary>
    public void OnScreenShotClick()
    {
        // Hiding the button first keeps it out of the screenshot taken at the end of the frame.
        if (m_ShareFlag)
        {
            m_ShareBtn.SetActive(false);
            StartCoroutine(OpenShareRoot());
            m_ShareFlag = false;
        }
    }

    IEnumerator OpenShareRoot()
    {
        // ReadPixels needs the finished frame, so the capture waits for it. The whole screen is
        // read as RGB24, encoded as JPG and written to ShareRootLogic.ImagePath() before the
        // texture is destroyed.
        yield return new WaitForEndOfFrame();
        int _width = Screen.width;
        int _height = Screen.height;
        Texture2D _tex = new Texture2D(_width, _height,TextureFormat.RGB24,false);
        _tex.ReadPixels(new Rect(0, 0, _width, _height), 0, 0,true);
        byte[] _imageBytes = _tex.EncodeToJPG();
        _tex.Compress(false);
        System.IO.File.WriteAllBytes(ShareRootLogic.ImagePath(), _imageBytes);
        Destroy(_tex);

        // Waits 0.2 s after writing the file before the share UI opens.
        yield return new WaitForSeconds(0.2f);
        UIManager.ShowUI(UIInfo.ShareRoot);
    }

    /// <summary>
    /// 隐藏监听基因红点.
    /// </summary>
    void UpdateGeneRed()
    {
        m_GeneRed.SetActive(GameManager.PlayerDataPool.IsShowGeneRed());
    }

    /// <summary>
    /// 隐藏监听心魂红点.
    /// </summary>
    void UpdatePsychicRed()
    {
        m_PsychicRed.SetActive(GameManager.PlayerDataPool.IsShowPsychicRed());
    }

    /// <summary>
    /// 隐藏培元红点.
    /// </summary>
    void UpdatePeiYuanRed()
    {
        m_PeiyuanRed.SetActive(GameManager.PlayerDataPool.IsShowPeiYuanRed());
    }

    /// <summary>
    /// 打开指定的tab标签
    /// </summary>
    /// <param name="szTabName"></param>
    public static void OpenDefaultTab(string szTabName)
    {
        // The static name is set before ShowUI so that OnEnable opens this tab; for example,
        // OpenPeiYuanTab passes "Tab5-PeiYuan".
        m_curTableName = szTabName;
        UIManager.ShowUI(UIInfo.RoleView);
    }

    /// <summary>
    /// 打开培元
    /// </summary>
    public static void OpenPeiYuanTab()
    {
        OpenDefaultTab("Tab5-PeiYuan");
    }

}
