/*
 * Runs the two-choice mission dialog. ShowMisChooseUI opens the window with a mission id, and the
 * load callback passes that id to Init through the static instance set in OnEnable. Init fills
 * both option texts from the mission's choice table row and shows a half-body copy of the main
 * player. When the player presses a side, the mission is completed locally unless its id is in
 * that side's not-complete list; then the side's handler for that mission runs, if one exists, and
 * the window closes either way. Handlers show an achievement, play a cutscene or story, send a
 * common command, or mark a mission as failed.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Games.Mission;
using Games.GlobeDefine;
using Games;
using Games.Scene;
using Games.Item;
using Games.Table;
using System;

public class MisChooseLogic : MonoBehaviour
{
    /// <summary>
    /// This is the signature of every handler in the two option tables.
    /// </summary>
    public delegate void OnButtonClick();

#region   Constant Data

    /// <summary>
    /// These ids are passed to AchievementLogic.ShowAchievement or CutsceneManager.PlayCutscene by
    /// the handlers below; each constant is used by one handler.
    /// </summary>
    private const int SHIFEIDUICUO_LEFT_ACHID = 2;          // 是非对错 成就
    private const int SHIFEIDUICUO_RIGHT_ACHID = 3;         // 是非对错 成就
    private const int HEYIFUZHONG_LEFT_ACHID = 13;          // 合议伏诛 左成就
    private const int HEYIFUZHONG_RIGHT_ACHID = 14;         // 合议伏诛 右成就
    private const int FENGYAOZHANBU_LEFT_TVID = 87;         // 风谣占卜 电影ID
    private const int FENGYAOZHANBU_RIGHT_TVID = 105;       // 风谣占卜 电影ID
    private const int QISHAWOYE_RIGHT_TVID = 152;           // 祁沙我业 电影ID
    private const int SHIFEIDAUNJUE_LEFT_ACHID = 57;         // 成就显示: 是非判决
    private const int SHIFEIDUANJUE_RIGHT_ACHID = 58;        // 成就显示: 是非判决

#endregion

#region Member Data

    public UILabel m_LeftDecLabel = null;
    public UILabel m_RightDecLabel = null;
    public UILabel m_LeftButtonLabel = null;
    public UILabel m_RightButtonLabel = null;
    /// <summary>
    /// These are the corners of the screen area given to the scene for the player's fake model
    /// view.
    /// </summary>
    public Transform m_FakeTopLeft = null;
    public Transform m_FakeBottomRight = null;

    #endregion

#region Private Data

    /// <summary>
    /// Maps a mission id to the extra action for the left button. A mission missing from this
    /// table, such as 2037 or 2574, still completes on a left press but runs nothing extra.
    /// </summary>
    private Dictionary< int, OnButtonClick> m_OptionLeftDic = new Dictionary< int, OnButtonClick>
    {
        { 86, OnLeftShiFeiDuiCuo },     // 是非对错
        { 301, OnLeftHeYiFuZhong },		// 合议伏诛
        { 304, OnLeftFengYaoZhanBu },	// 风谣占卜
        { 1243, OnLeftHeYangZhi_6 },	// 何养之 6
        { 1223, OnLeftJianNanXuanZe },	// 艰难选择
        { 2302, OnLeftTeShuKaoYan },	// 特殊考验
        { 2333, OnSanJianQiKou },		// 三尖奇叩
        { 2358, OnFXGJianNanXuanZeLeft },		// 封心谷艰难选择-正-左
        { 2633, OnGuildHongBao6Left },		// 生日领红包-左
        { 2721, OnLeftShiFeiDuanJue },	// 是非判决
    };

    /// <summary>
    /// Right-button actions. Id 2333 maps to the same handler in both tables, so either choice
    /// plays the same story.
    /// </summary>
    private Dictionary< int, OnButtonClick> m_OptionRightDic = new Dictionary< int, OnButtonClick>
    {
        { 86, OnRightShiFeiDuiCuo },    // 是非对错
        { 301, OnRightHeYiFuZhong }, 	// 合议伏诛
        { 304, OnRightFengYaoZhanBu }, 	// 风谣占卜
        { 1243, OnRightHeYangZhi_6 },	// 何养之 6
        { 1223, OnRightJianNanXuanZe }, // 艰难选择
        { 2037, OnRightQiShaWoYe },		// 祁沙我业
        { 2302, OnRightTeShuKaoYan },	// 特殊考验
        { 2333, OnSanJianQiKou },		// 三尖奇叩
        { 2358, OnFXGJianNanXuanZeRight },		// 封心谷艰难选择-邪-右
        { 2574, OnGenWeiDingXueRight },		// 跟尾叮雪-右
        { 2633, OnGuildHongBao6Right },		// 生日领红包-右
        { 2721, OnRightShiFeiDuanJue },	// 是非判决
    };

    /// <summary>
    /// The fake model of the main player, built by Init and destroyed in OnDisable.
    /// </summary>
    private Games.LogicObj.Obj_Fake m_PlayerFakeObj = null;
    private int m_nMisID = 0;

    /// <summary>
    /// Missions whose left choice does not complete the mission on the client. Ids 2302 and 2633
    /// are also in the right list, so neither choice completes them here, and their handlers send a
    /// command instead.
    /// </summary>
    private static List<int> LeftNotCompletMisIDList = new List<int> {
        2302,		// 特殊考验
        2633,       // 生日领红包-左
    };

    /// <summary>
    /// For 2574 the right choice asks for no completion; its handler marks the mission as failed
    /// instead.
    /// </summary>
    private static List<int> RightNotCompletMisIDList = new List<int> {
        2302,		// 特殊考验
        2574,       // 跟尾叮雪-右
        2633,       // 生日领红包-右
    };

    #endregion

#region Singleton Object

    /// <summary>
    /// Set while the window is enabled and cleared when it is disabled, so the load callback finds
    /// the instance only while the window is active.
    /// </summary>
    private static MisChooseLogic m_Instance = null;

    public static MisChooseLogic Instance()
    {
        return m_Instance;
    }

    #endregion

#region Unity Event

    void OnEnable()
    {
        m_Instance = this;
    }

    void OnDisable()
    {
        if( m_PlayerFakeObj != null )
        {
            AssetManager.DestroyObj( m_PlayerFakeObj.gameObject );
        }
        m_Instance = null;
    }

    #endregion

#region Interface

    public static void ShowMisChooseUI(int nMisID)
    {
        // The mission id is boxed as the callback parameter and unboxed in OnShowMisChooseUI.
        UIManager.ShowUI(UIInfo.MisChoose, OnShowMisChooseUI, nMisID);
    }

    static void OnShowMisChooseUI(bool bSuccess, object param)
    {
        // The cast needs an int parameter, which ShowMisChooseUI passes. bSuccess is not checked,
        // and Init runs only when the instance is live.
        int nMisID = (int)param;
        if(Instance())
        {
            Instance().Init(nMisID);
        }
    }

    void Init(int nMisID)
    {
        // Both descriptions are blanked first, so an id with no table row leaves them empty while
        // the button labels keep their earlier text.
        m_LeftDecLabel.text = string.Empty;
        m_RightDecLabel.text = string.Empty;

        // The id is stored before the table lookup, so the buttons act on it even when no row
        // exists.
        m_nMisID = nMisID;

        Tab_MisChoose tMisChoose = TableManager.GetMisChooseByID( nMisID, 0 );
        if (tMisChoose == null)
        {
            return;
        }

        m_LeftDecLabel.text = tMisChoose.OptLeftDec;
        m_RightDecLabel.text = tMisChoose.OptRightDec;
        m_LeftButtonLabel.text = tMisChoose.OptLeftButton;
        m_RightButtonLabel.text = tMisChoose.OptRightButton;

        if( GameManager.CurActiveScene != null )
        {
            GameManager.CurActiveScene.SetFakeObjView( m_FakeTopLeft, m_FakeBottomRight );
        }

        // An existing fake model is shown again instead of being created anew.
        if( m_PlayerFakeObj != null )
        {
            m_PlayerFakeObj.gameObject.SetActive( true );
            return;
        }

        // The model is built from the main player's role base attribute row and the half-body fake
        // id of its character model; any missing link skips creation.
        if(ObjManager.MainPlayer == null) return;

        Tab_RoleBaseAttr tRoleBaseAttr = TableManager.GetRoleBaseAttrByID( ObjManager.MainPlayer.RoleBaseID, 0 );
        if ( tRoleBaseAttr == null )
            return;

        Tab_CharModel tPlayerModel = TableManager.GetCharModelByID( tRoleBaseAttr.CharModelID, 0 );
        if ( tPlayerModel == null )
            return;

        AvatarLoadInfo loadInfo = new AvatarLoadInfo();
        // Each part id comes from the player's current avatar, so the copy wears the same body,
        // face, hair, weapon and effects.
        loadInfo.m_BodyId 	 			= ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "Body" );
        loadInfo.m_FaceId 			 	= ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "Face" );
        loadInfo.m_HairId 			 	= ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "Hair" );
        loadInfo.m_WeaponId 		 	= ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "Weapon" );
        loadInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "WeaponRefineEffectR" );
        loadInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "WeaponRefineEffectL" );
        loadInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "WeaponPolishEffectR" );
        loadInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "WeaponPolishEffectL" );
        loadInfo.m_BodyColorEffect 	 	= ObjManager.MainPlayer.GetPlayerRealAvatarModelId( "BodyColorEffect" );
        
        m_PlayerFakeObj = ObjManager.CreateFakeObj( tPlayerModel.HalfFakeOjbID, loadInfo, ObjManager.MainPlayer.Profession, "Player", null, 16, -1, null, true );
    }

    public void ClickLeft()
    {
        // 做完任务选择才算成成功
        if(MissionManager.IsHaveMis(m_nMisID) && MissionManager.GetMisState(m_nMisID) == MISSTATE.MISSTATE_ACCEPTED)
        {
            // 如果是左就必然成功的,直接完成
            if(!LeftNotCompletMisIDList.Contains(m_nMisID))
            {
                // 设置任务目标完成
                MissionManager.AskSetMisParam(m_nMisID, 0, 1);
                // 把任务设置为可交
                MissionManager.AskSetMisState(m_nMisID, MISSTATE.MISSTATE_COMPLETED);
            }
            
            // The handler runs after the completion requests, and only while the mission is held
            // in the accepted state. For example, mission 86 on the left is completed and then
            // shows achievement 2.
            if(m_OptionLeftDic.ContainsKey(m_nMisID))
            {
                m_OptionLeftDic[m_nMisID]();
            }
        }

        // This line is reached on every press, so the window closes even when the mission is
        // missing or not accepted.
        CloseWindow();
    }

    public void ClickRight()
    {
        // 做完任务选择才算成成功
        if(MissionManager.IsHaveMis(m_nMisID) && MissionManager.GetMisState(m_nMisID) == MISSTATE.MISSTATE_ACCEPTED)
        {
            // 如果是右就必然成功的,直接完成
            if(!RightNotCompletMisIDList.Contains(m_nMisID))
            {
                // 设置任务目标完成
                MissionManager.AskSetMisParam(m_nMisID, 0, 1);
                // 把任务设置为可交
                MissionManager.AskSetMisState(m_nMisID, MISSTATE.MISSTATE_COMPLETED);
            }

            // Mission 2574 is in RightNotCompletMisIDList, so no completion is requested and its
            // handler sets the mission to failed. Mission 2037 is completed and then plays its
            // cutscene.
            if(m_OptionRightDic.ContainsKey(m_nMisID))
            {
                m_OptionRightDic[m_nMisID]();
            }
        }
        
        CloseWindow();
    }

    void CloseWindow()
    {
        UIManager.CloseUI( UIInfo.MisChoose );
    }

    #endregion

    #region LeftofEachMission

    /// <summary>
    /// 是非对错
    /// </summary>
    static void OnLeftShiFeiDuiCuo()
    {
        // 成就:超可爱
        AchievementLogic.ShowAchievement(SHIFEIDUICUO_LEFT_ACHID);
    }

    /// <summary>
    /// 合议伏诛
    /// </summary>
    static void OnLeftHeYiFuZhong()
    {
        AchievementLogic.ShowAchievement(HEYIFUZHONG_LEFT_ACHID);
    }

    /// <summary>
    /// 风谣占卜
    /// </summary>
    static void OnLeftFengYaoZhanBu()
    {
        // 播电影
        if(GameManager.CurActiveScene != null)
        {
            // Nothing plays when no scene is active.
            GameManager.CurActiveScene.CutsceneManager.PlayCutscene( FENGYAOZHANBU_LEFT_TVID, null, null);
        }
    }

    /// <summary>
    /// 赴何养商会何养之 选择
    /// </summary>
    static void OnLeftHeYangZhi_6()
    {
        // Sends the command id as the packet's type field; the left and right handlers for this
        // mission differ only in that id.
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_HEYANGZHI1}}.SendPacket();
    }

    /// <summary>
    /// 艰难选择
    /// </summary>
    static void OnLeftJianNanXuanZe()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_JIANNAN_L}}.SendPacket();
    }

    /// <summary>
    /// 特殊考验
    /// </summary>
    static void OnLeftTeShuKaoYan()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_TESHU_L}}.SendPacket();
    }

    /// <summary>
    /// 三尖骑叩
    /// </summary>
    static void OnSanJianQiKou()
    {
        // This handler is shared by both sides, so the story plays on either choice.
        StoryPlayerController.PlayStory( 309 );
    }

    /// <summary>
    /// 封心谷艰难选择-正-左
    /// </summary>
    static void OnFXGJianNanXuanZeLeft()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_JIANNAN4_L}}.SendPacket();
    }

    /// <summary>
    /// 生日领红包-左
    /// </summary>
    static void OnGuildHongBao6Left()
    {
        // Mission 2633 is in both not-complete lists, so this command is the only request a left
        // press sends.
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_GUILDBONUS_L}}.SendPacket();
    }

    /// <summary>
    /// 是非判决
    /// </summary>
    static void OnLeftShiFeiDuanJue()
    {
        // 成就超可爱
        AchievementLogic.ShowAchievement(SHIFEIDAUNJUE_LEFT_ACHID);
    }

    #endregion

    #region RightofEachMission

    /// <summary>
    /// 是非对错
    /// </summary>
    static void OnRightShiFeiDuiCuo()
    {
        // 成就：无法找到瑕疵
        AchievementLogic.ShowAchievement(SHIFEIDUICUO_RIGHT_ACHID);
    }

    /// <summary>
    /// 合议伏诛
    /// </summary>
    static void OnRightHeYiFuZhong()
    {
        AchievementLogic.ShowAchievement(HEYIFUZHONG_RIGHT_ACHID);
    }

    /// <summary>
    /// 风谣占卜
    /// </summary>
    static void OnRightFengYaoZhanBu()
    {
        // 播电影
        if(GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.CutsceneManager.PlayCutscene( FENGYAOZHANBU_RIGHT_TVID, null, null);
        }
    }

    /// <summary>
    /// 赴何养商会何养之 选择
    /// </summary>
    static void OnRightHeYangZhi_6()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_HEYANGZHI2}}.SendPacket();
    }
    
    /// <summary>
    /// 艰难选择
    /// </summary>
    static void OnRightJianNanXuanZe()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_JIANNAN_R}}.SendPacket();
    }

    /// <summary>
    /// 祁沙我业
    /// </summary>
    static void OnRightQiShaWoYe()
    {
        // 播电影
        if(GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.CutsceneManager.PlayCutscene( QISHAWOYE_RIGHT_TVID, null, null);
        }
    }

    /// <summary>
    /// 特殊考验
    /// </summary>
    static void OnRightTeShuKaoYan()
    {
        // Mission 2302 is in both not-complete lists, so the left or right command is the only
        // thing sent for it.
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_TESHU_R}}.SendPacket();
    }

    /// <summary>
    /// 封心谷艰难选择-邪-右
    /// </summary>
    static void OnFXGJianNanXuanZeRight()
    {
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_JIANNAN4_R}}.SendPacket();
    }

    /// <summary>
    /// 跟尾叮雪
    /// </summary>
    static void OnGenWeiDingXueRight()
    {
        // The mission id is written out here instead of read from m_nMisID; it matches the key
        // this handler is stored under in m_OptionRightDic.
        MissionManager.AskSetMisParam( 2574, 0, 1);
        // 把任务设置为失败
        MissionManager.AskSetMisState( 2574, MISSTATE.MISSTATE_FAILED);
    }

    /// <summary>
    /// 生日领红包-右
    /// </summary>
    static void OnGuildHongBao6Right()
    {
        // Like the left handler, this command is the only request a right press sends for 2633.
        new CG_COMMONCOMMAND_PAK(){data = {type = (int)ECOMMONCMD.COMMANDNPC_GUILDBONUS_R}}.SendPacket();
    }

    /// <summary>
    /// 是非判决
    /// </summary>
    static void OnRightShiFeiDuanJue()
    {
        // 成就超可爱
        AchievementLogic.ShowAchievement(SHIFEIDUANJUE_RIGHT_ACHID);
    }

    #endregion
}
