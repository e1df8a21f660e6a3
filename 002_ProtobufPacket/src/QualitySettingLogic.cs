/*
 * Backs the graphics and display settings panel. OnEnable copies stored values from
 * PlayerPreferenceData and AutoPlayerData into the toggles. Each toggle handler writes its toggle
 * back to the matching preference and, where needed, refreshes bloom, the camera's transparency,
 * head boards or hidden players. The picture-quality handler is a preset: it rewrites several
 * other toggles and then runs their handlers to store them, and the static m_StartFlag keeps it
 * idle until a picture-quality toggle is clicked. The forbid-add-friend toggle is shown and
 * handled only when the game config enables it, and its state goes through PlayerCommonData rather
 * than local preferences.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Scene;
using UnityEngine;

public class QualitySettingLogic : MonoBehaviour 
{
    public UIToggle m_PicEffect_Low;
    public UIToggle m_PicEffect_middle; 
    public UIToggle m_PicEffect_high;

    public UIToggle m_PlayerCount_None;     //不显示,不显示气泡
    public UIToggle m_PlayerCount_Low;      //低等
    public UIToggle m_PlayerCount_middle;   //中等
    public UIToggle m_PlayerCount_high;     //高等

    public UIToggle m_PlayerNameBoardCount_None;    //不显示
    public UIToggle m_PlayerNameBoardCount_Low;     //低等
    public UIToggle m_PlayerNameBoardCount_Middle;  //中等
    public UIToggle m_PlayerNameBoardCount_All;     //全部显示

    public UIToggle m_CameraFollow;
    public UIToggle m_Mode3D;
    public UIToggle m_WallVision;
    public UIToggle m_ScreenMove;
    public UIToggle m_NPCNameEdition;
    public UIToggle m_DamageBoard;
    public UIToggle m_SkillEffect;
    public UIToggle m_OtherSkillEffect;
    public UIToggle m_AutoFly;
    public UIToggle m_ExpInfo;
    public UIToggle m_NewPlayerGuide;

    public UIToggle m_Floodlight;       //泛光 

    public UIToggle m_AutoEnterPowerSafeMode;   //夜间模式
    public UIToggle m_IsNeedNewPersOptionType;  //手机安逸玩
    public UIToggle m_Recommand;                //系统自动推荐

    public UIToggle m_XPSkillEffect;

    public UIToggle m_SafePowerMode;

    public UIToggle m_Vibrate;                  //震动


    public UIToggle m_ForbidAddFriend;					//禁止其他玩家加好友

    /// <summary>
    /// Set in OnEnable and cleared by OnClickPicEffect. While it is true, OnPicEffect returns at
    /// once, so setting the picture toggles from stored values during OnEnable does not apply a
    /// preset.
    /// </summary>
    public static bool m_StartFlag = false;


    public enum PLAYER_NUM
    {
        NONE = 0,       //不显示角色
        LOW = 5,        //最多显示5
        MIDDLE = 7,     //最多显示7
        HIGH = 10,      //最多显示10
    }

    /// <summary>
    /// Index of the player-count choice stored in SystemPlayerCount, which OnEnable reads back to
    /// pick a toggle. Each choice also saves the matching PLAYER_NUM display limit; for example,
    /// middle saves 2 here and 7 as the limit.
    /// </summary>
    public enum PLAYER_COUNT
    {
        NONE = 0,       //不显示角色气泡
        LOW = 1,        //队伍显示
        MIDDLE = 2,     //队伍+中等
        HIGH = 3,       //队伍+全部显示
    }

    /// <summary>
    /// Stored directly as SystemNameBoardCount and used by UpdateNameBoard as the cap on shown head
    /// boards; ALL is a cap of 9999.
    /// </summary>
    public enum NAMEBOARD_COUNT
    {
        NONE = 0,       //不显示玩家名字
        LOW = 10,        //最多显示10
        MIDDLE = 20,     //最多显示20
        ALL = 9999,     //全部显示
    }

    void OnEnable()
    {
        m_StartFlag = true;

        // A stored picture value other than 0, 1 or 2 leaves every picture toggle untouched.
        if(PlayerPreferenceData.SystemPicEffect == 0)
        {
            m_PicEffect_Low.value = true;
        }
        else if(PlayerPreferenceData.SystemPicEffect == 1)
        {
            m_PicEffect_middle.value = true;
        }
        else if(PlayerPreferenceData.SystemPicEffect == 2)
        {
            m_PicEffect_high.value = true;
        }

        // Only 0 to 3 select a toggle; the PLAYER_NUM limit saved alongside the choice is not read
        // back here.
        if(PlayerPreferenceData.SystemPlayerCount == (int)PLAYER_COUNT.NONE)
        {
            m_PlayerCount_None.value = true;
        }
        else if(PlayerPreferenceData.SystemPlayerCount == (int)PLAYER_COUNT.LOW)
        {
            m_PlayerCount_Low.value = true;
        }
        else if( PlayerPreferenceData.SystemPlayerCount == (int)PLAYER_COUNT.MIDDLE)
        {
            m_PlayerCount_middle.value = true;
        }
        else if(PlayerPreferenceData.SystemPlayerCount == (int)PLAYER_COUNT.HIGH)
        {
            m_PlayerCount_high.value = true;
        }

        // Unlike the groups above, any value other than 0, 10 or 20 falls to the All toggle; for
        // example, a stored 15 shows as All.
        if(PlayerPreferenceData.SystemNameBoardCount == (int)NAMEBOARD_COUNT.NONE)
        {
            m_PlayerNameBoardCount_None.value = true;
        }
        else if(PlayerPreferenceData.SystemNameBoardCount == (int)NAMEBOARD_COUNT.LOW)
        {
            m_PlayerNameBoardCount_Low.value = true;
        }
        else if(PlayerPreferenceData.SystemNameBoardCount == (int)NAMEBOARD_COUNT.MIDDLE)
        {
            m_PlayerNameBoardCount_Middle.value = true;
        }
        else
        {
            m_PlayerNameBoardCount_All.value = true;
        }

        // Any non-zero floodlight or power-save value shows as on; the handlers write back only 0
        // or 1.
        if(PlayerPreferenceData.SystemFloodlight == 0)
        {
            m_Floodlight.value = false;
        }
        else
        {
            m_Floodlight.value = true;     
        }

        if(PlayerPreferenceData.AutoEnterPowerSafeMode == 0)
        {
            m_AutoEnterPowerSafeMode.value = false;
        }
        else
        {
            m_AutoEnterPowerSafeMode.value = true;
        }

        //视角随角色旋转
        m_CameraFollow.value    = PlayerPreferenceData.CameraFollow == 1 ? true : false;
        //3D模式
        m_Mode3D.value          = PlayerPreferenceData.Mode3D == 1 ? true : false;
        //玩家墙内透视
        m_WallVision.value      = PlayerPreferenceData.SystemWallVisionEnable;
        //角色移动屏幕自动转向
        m_ScreenMove.value      = PlayerPreferenceData.SystemScreenMove == 1 ? true : false;
        //NPC头顶信息
        m_NPCNameEdition.value  = PlayerPreferenceData.NPCNameBoard;
        //头顶飘血开关
        m_DamageBoard.value     = PlayerPreferenceData.SystemDamageBoardEnable;

        // These three toggles are null-checked and may be left unassigned; every other toggle is
        // used without a check and must be set.
        if( m_SkillEffect != null )
        {
            m_SkillEffect.value     = PlayerPreferenceData.SystemSkillEffectEnable;           
        }

        if(m_OtherSkillEffect != null)
        {
            m_OtherSkillEffect.value = PlayerPreferenceData.OthersSkillEffectEnable;
        }

        if(m_AutoFly != null)
        {
            m_AutoFly.value = PlayerPreferenceData.AutoFlyEnable;
        }

        //经验信息
        m_ExpInfo.value         = PlayerPreferenceData.SystemExpInfo == 1 ? true : false;
        //自动接受新手引导
        m_NewPlayerGuide.value  = PlayerPreferenceData.NewPlayerGuide;

        // Stored values 1 and 2 both show as ticked; only 0 shows as unticked.
        m_IsNeedNewPersOptionType.value = AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers==0 ? false : true;
        m_Recommand.value               = AutoPlayerData.PlayerAutoData.m_AutoRecommand==0 ? false : true;

        //XP效果
        m_XPSkillEffect.value   = PlayerPreferenceData.XPSkillEffect;

        m_SafePowerMode.value   = PlayerPreferenceData.SafePowerMode;

        //摇晃
        m_Vibrate.value         = PlayerPreferenceData.IsUseVibrate;

        // The same config flag shows this toggle and gates OnClickForbidAddFriend. When the toggle
        // is hidden, its value is not refreshed.
        if( Games.GlobeDefine.GlobeVar._GameConfig.m_bShowForbidAddFriend)
        {
            m_ForbidAddFriend.transform.gameObject.SetActive(true);
            m_ForbidAddFriend.value = PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_FORBID_ADD_FRIEND);
        }
        else
        {
            m_ForbidAddFriend.transform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Stores 0 or 1 and then refreshes bloom in the active scene so the change shows at once;
    /// OnPicEffect also calls this after its preset.
    /// </summary>
    public void OnFloodlight()
    {
        if( !m_Floodlight.value )
        {
            PlayerPreferenceData.SystemFloodlight = 0;
        }
        else
        {
            PlayerPreferenceData.SystemFloodlight = 1;
        }

        ActiveSceneLogic.UpdateFastBloom();
    } 

    public void OnAutoEnterPowerSafeMode()
    {
        if(!m_AutoEnterPowerSafeMode.value)
        {
            PlayerPreferenceData.AutoEnterPowerSafeMode = 0;
        }
        else
        {
            PlayerPreferenceData.AutoEnterPowerSafeMode = 1;
        }
    }
    /// <summary>
    /// Applies a picture-quality preset. All three levels turn skill effect on and floodlight off.
    /// Middle and high turn NPC name boards and wall vision on. Only high turns experience info,
    /// other players' skill effects and XP effects on. The level is then stored as 0, 1 or 2.
    /// </summary>
    public void OnPicEffect()
    {
        if (m_StartFlag)
            return;
        if(m_PicEffect_Low.value)
        {
            if(m_SkillEffect != null) m_SkillEffect.value = true;
            m_NPCNameEdition.value=false;
            m_ExpInfo.value=false;
            m_WallVision.value=false;
            m_Floodlight.value=false;
            if(m_OtherSkillEffect != null) m_OtherSkillEffect.value=false;
            m_XPSkillEffect.value = false;
            PlayerPreferenceData.SystemPicEffect = 0;
        }
        else if(m_PicEffect_middle.value)
        {
            if(m_SkillEffect != null) m_SkillEffect.value = true;
            m_NPCNameEdition.value=true;
            m_ExpInfo.value=false;
            m_WallVision.value=true;
            m_Floodlight.value=false;
            if(m_OtherSkillEffect != null) m_OtherSkillEffect.value=false;
            m_XPSkillEffect.value = false;
            PlayerPreferenceData.SystemPicEffect = 1;
        }
        else if(m_PicEffect_high.value)
        {
            if(m_SkillEffect != null) m_SkillEffect.value = true;
            m_NPCNameEdition.value=true;
            m_ExpInfo.value=true;
            m_WallVision.value=true;
            m_Floodlight.value=false;
            if(m_OtherSkillEffect != null) m_OtherSkillEffect.value=true;
            PlayerPreferenceData.SystemPicEffect = 2;
            m_XPSkillEffect.value = true;
        }

        // These handlers save the toggles set above and push them to the scene. They run even when
        // no level toggle is on, which only re-saves the current toggles. On3DModeChange is
        // included though no preset changes Mode3D.
        On3DModeChange();
        if(m_SkillEffect != null) OnSkillEffect();
        OnNPCNameBoardEdition();
        OnExpInfo();
        OnFloodlight();
        OnWallVision();
        OnXPSkillEffect();
        if(m_OtherSkillEffect != null) OnOtherSkillEffect();
    }

    /// <summary>
    /// Saves both the display limit from PLAYER_NUM and the choice index from PLAYER_COUNT; for
    /// example, low stores 5 and 1. It then asks ObjManager to update hidden players. With no
    /// toggle on, nothing is stored, but the update still runs.
    /// </summary>
    public void OnShowOtherPlayerCount()
    {
        if(m_PlayerCount_None.value)
        {
            PlayerPreferenceData.SystemShowOtherPlayerCount = (int)PLAYER_NUM.NONE;
            PlayerPreferenceData.SystemPlayerCount = (int)PLAYER_COUNT.NONE;
        }
        else if(m_PlayerCount_Low.value)
        {
            PlayerPreferenceData.SystemShowOtherPlayerCount = (int)PLAYER_NUM.LOW;
            PlayerPreferenceData.SystemPlayerCount = (int)PLAYER_COUNT.LOW;
        }
        else if(m_PlayerCount_middle.value)
        {
            PlayerPreferenceData.SystemShowOtherPlayerCount = (int)PLAYER_NUM.MIDDLE;
            PlayerPreferenceData.SystemPlayerCount = (int)PLAYER_COUNT.MIDDLE;
        }
        else if(m_PlayerCount_high.value)
        {
            PlayerPreferenceData.SystemShowOtherPlayerCount = (int)PLAYER_NUM.HIGH;
            PlayerPreferenceData.SystemPlayerCount = (int)PLAYER_COUNT.HIGH;
        }

        ObjManager.UpdateHidePlayers();
    }

    public void OnShowNameBoardCount()
    {
        if(m_PlayerNameBoardCount_None.value)
        {
            PlayerPreferenceData.SystemNameBoardCount = (int)NAMEBOARD_COUNT.NONE;
        }
        else if(m_PlayerNameBoardCount_Low.value)
        {
            PlayerPreferenceData.SystemNameBoardCount = (int)NAMEBOARD_COUNT.LOW;
        }
        else if(m_PlayerNameBoardCount_Middle.value)
        {
            PlayerPreferenceData.SystemNameBoardCount = (int)NAMEBOARD_COUNT.MIDDLE;
        }
        else if(m_PlayerNameBoardCount_All.value)
        {
            PlayerPreferenceData.SystemNameBoardCount = (int)NAMEBOARD_COUNT.ALL;
        }

        UpdateNameBoard();
    }    
    
    public void On3DModeChange()
    {
        PlayerPreferenceData.Mode3D = m_Mode3D.value ? 1 : 0;
        Display.Mode3D  = m_Mode3D.value;
    }

    public void OnCameraFollowValueChanged()
    {
        PlayerPreferenceData.CameraFollow = m_CameraFollow.value ? 1 : 0;
    }
     
    /// <summary>
    /// The preference is saved first and then passed to the TransparentController on the main
    /// camera, if that camera has one.
    /// </summary>
    public void OnWallVision()
    {
        PlayerPreferenceData.SystemWallVisionEnable = m_WallVision.value;
        TransparentController tc = Camera.main.gameObject.GetComponent<TransparentController>();
        if(tc != null)
        {
            tc.OnTransparentSwitch(PlayerPreferenceData.SystemWallVisionEnable);
        }
    }

    public void OnScreenMove()
    {
        PlayerPreferenceData.SystemScreenMove = m_ScreenMove.value ? 1 : 0;
    }

    /// <summary>
    /// Calls UpdateNameBoard so NPC head info is shown or hidden at once.
    /// </summary>
    public void OnNPCNameBoardEdition()
    {
        PlayerPreferenceData.NPCNameBoard = m_NPCNameEdition.value;
        UpdateNameBoard();
    }

    public void OnDamageBoard()
    {
        PlayerPreferenceData.SystemDamageBoardEnable = m_DamageBoard.value;
    }

    public void OnSkillEffect()
    {
        PlayerPreferenceData.SystemSkillEffectEnable = m_SkillEffect.value;
    }

    public void OnOtherSkillEffect()
    {
        PlayerPreferenceData.OthersSkillEffectEnable = m_OtherSkillEffect.value;
    }
    public void OnAutoFly()
    {
        PlayerPreferenceData.AutoFlyEnable = m_AutoFly.value;
    }

    public void OnExpInfo()
    {
        PlayerPreferenceData.SystemExpInfo = m_ExpInfo.value ? 1 : 0;
    }

    public void OnNewPlayerGuide()
    {
        PlayerPreferenceData.NewPlayerGuide = m_NewPlayerGuide.value;
    }

    /// <summary>
    /// Writes 1 or 0, so a stored 2 becomes 1 when ticked, and saves the client auto data right
    /// away; OnRecommand follows the same pattern.
    /// </summary>
    public void OnNewPlayerOption()
    {
        AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers = m_IsNeedNewPersOptionType.value ? 1 : 0;
        AutoPlayerData.SaveClientAutoData();
    }

    public void OnRecommand()
    {
        AutoPlayerData.PlayerAutoData.m_AutoRecommand = m_Recommand.value ? 1 : 0;
        AutoPlayerData.SaveClientAutoData();
    }

    public void OnXPSkillEffect()
    {
        PlayerPreferenceData.XPSkillEffect = m_XPSkillEffect.value;        
    }

    /// <summary>
    /// Besides saving, refreshes bloom and, when a scene is active, its water effect with the new
    /// power-save value.
    /// </summary>
    public void OnSafePowerMode()
    {
        PlayerPreferenceData.SafePowerMode=m_SafePowerMode.value;

        ActiveSceneLogic.UpdateFastBloom();
        if( null != GameManager.CurActiveScene )
        {
            GameManager.CurActiveScene.UpdateWaterEffect(PlayerPreferenceData.SafePowerMode);
        }
    }

    /// <summary>
    /// Walks every pooled object that has an Obj_Char and sets its head info. NPCs follow only the
    /// NPC name board switch, while fellows and players share one counter capped by
    /// SystemNameBoardCount. Players on the main player's team, with a team ID above 0, are always
    /// shown and still counted, so they can push the counter past the cap. With a cap of 10 and
    /// three teammates met first in the pool's order, room is left for seven others; teammates met
    /// after the cap is reached are still shown.
    /// </summary>
    void UpdateNameBoard()
    {
        int showCount = 0;

        Dictionary<string, Games.LogicObj.Obj> objs = ObjManager.ObjPools;
        foreach( Games.LogicObj.Obj obj in objs.Values )
        {
            if( obj != null )
            {
                Games.LogicObj.Obj_Char charObj = obj.gameObject.GetComponent<Games.LogicObj.Obj_Char>();
                if( charObj == null )
                {
                    continue;
                }

                if( charObj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_NPC )
                {
                    if( !PlayerPreferenceData.NPCNameBoard )
                    {
                        charObj.HideHeadInfo();
                    }
                    else
                    {
                        charObj.ShowHeadInfo();
                    }
                }
                else if( charObj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_FELLOW )
                {
                    if( showCount < PlayerPreferenceData.SystemNameBoardCount )
                    {
                        showCount++;

                        charObj.ShowHeadInfo();
                    }
                    else
                    {
                        charObj.HideHeadInfo();
                    }
                }
                else if( charObj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_PLAYER ||
                    charObj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_ZOMBIE_PLAYER )
                {
                    // A player-type char that is not an Obj_Player is neither shown nor hidden.
                    Games.LogicObj.Obj_Player playerObj = charObj as Games.LogicObj.Obj_Player;
                    if( null != playerObj )
                    {
                        // Teammates skip the cap check but still raise showCount, which lowers how
                        // many non-team boards fit after them.
                        if( null != ObjManager.MainPlayer && ObjManager.MainPlayer.TeamID > 0 &&
                            playerObj.TeamID == ObjManager.MainPlayer.TeamID )
                        {
                            showCount++;
                            charObj.ShowHeadInfo();
                            continue;
                        }

                        if( showCount < PlayerPreferenceData.SystemNameBoardCount )
                        {
                            showCount++;
                            playerObj.ShowHeadInfo();
                        }
                        else
                        {
                            playerObj.HideHeadInfo();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing the flag lets the next OnPicEffect apply its preset; the flag stays cleared until
    /// OnEnable runs again.
    /// </summary>
    public void OnClickPicEffect()
    {
        m_StartFlag = false;
    }

    public void OnClickShake()
    {
        PlayerPreferenceData.IsUseVibrate = m_Vibrate.value;
    }

    //别人不能加好友
    public void OnClickForbidAddFriend()
    {
        if( !Games.GlobeDefine.GlobeVar._GameConfig.m_bShowForbidAddFriend )
        {
            return;
        }

        // Sends a request through PlayerCommonData with the toggle's new value; OnEnable reads the
        // flag back with GetCommondFlag.
        PlayerCommonData.AskSetCommonFlag(COMMONFLAG.CF_FORBID_ADD_FRIEND,m_ForbidAddFriend.value);
    }
}
