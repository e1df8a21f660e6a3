/*
 * Drives a cross-server team PVP panel whose content follows the shared BigWorldPVPData state. It
 * shows a not-open, sign-up, active or finished window, plus a left column with state text, honour
 * and round. Enabling the panel requests the pre-list and hides all windows. FreshWindow is public
 * and reads only BigWorldPVPData to pick and fill the window. Button handlers send sign-up, match
 * and world-change packets, and the server's match confirmation comes back through
 * OnRecvMatchConfirm. A FixedUpdate throttled to once a second refreshes the sign-up, prepare and
 * matching countdowns.
 */
using Games.Item;
using ProtobufPacket;
using System;
using UnityEngine;

public class BWPPController : UIControllerBase<BWPPController>
{
    private enum WindowType
    {
        NONE,
        NOTOPEN,
        SIGNUP,
        ACTIVE,
        FINISH
    }

    public GameObject objWindowNotOpen;

    public GameObject objWindowSignUp;

    public GameObject objWindowActivity;

    public GameObject objWindowFinish;

    public GameObject objTipActivity;

    public GameObject objTipRank;

    public GameObject objBtnMyTeam;

    public GameObject objBtnCreateTeam;

    public UILabel labelState;

    public UILabel labelHonour;

    public UILabel labelTurn;

    public GameObject objSignUpLeftTime;

    public UILabel labelSingUpLeftTime;

    public GameObject objPrepareLeftTime;

    public UILabel labelPrepareLeftTime;

    public GameObject objSignUpCurrentState;

    public UILabel labelSignUpCurrentStateGroup;

    public UILabel labelSignUpCurrentStateScore;

    public GameObject objSignUpSuccess;

    public GameObject objSignUpFail;

    public GameObject objSignUpTip;

    public GameObject objSignUpTipSuccess;

    public GameObject objSignUpTipFail;

    public GameObject objPrepareTip;

    public UIButton btnSignUp;

    public UISprite[] sprActiveResultArray;

    public UISprite sprActiveGradeIcon;

    public UILabel labelActiveScore;

    public UILabel labelActiveWin;

    public UILabel labelActiveLose;

    public UILabel labelActiveTitle;

    public UILabel labelBonusPoint;

    public UILabel labelMatchTime;

    public GameObject objMatchState;

    public UILabel labelMatchBtnName;

    public UILabel labelMatchFinshGroupTip;

    public BigWorldPVPRank rankInfo;

    public BigWorldPVPRank finishRankInfo;

    /// <summary>
    /// Time.time of the last countdown refresh. FixedUpdate skips work until a second has passed
    /// since it.
    /// </summary>
    private float m_lastUpdateTime;

    /// <summary>
    /// Base text of the matching label, read once in Awake; FixedUpdate appends up to three dots to
    /// it.
    /// </summary>
    private string m_MatchingStr = string.Empty;

    /// <summary>
    /// When set, OnClickClose shows the copy scene root instead of closing this panel. Both
    /// OnClickClose and OnDestroy reset it.
    /// </summary>
    public static bool s_bOpenFromCopyScene;

    /// <summary>
    /// Time.time of the last match request. It is static, so the waiting timer keeps counting
    /// across panel instances.
    /// </summary>
    private static float s_clickSignUpTime = 0;

    private void Awake()
    {
        // Registers this as the singleton; OnDestroy clears it again.
        UIControllerBase<BWPPController>.SetInstance(this);
        this.m_MatchingStr = StrDictionary.GetDicByID(0x9de);
    }

    private void OnEnable()
    {
        // Asks for the pre-list with type 0 and page -1. All windows stay hidden until FreshWindow
        // runs.
        new CG_BIGWORLDPVP_PRE_REQ_LIST_PAK
        {
            data = 
            {
                type = 0,
                page = -1
            }
        }.SendPacket();
        this.ShowWindow(BWPPController.WindowType.NONE);
    }

    private void OnDestroy()
    {
        UIControllerBase<BWPPController>.SetInstance(null);
        BWPPController.s_bOpenFromCopyScene = false;
    }

    private void FixedUpdate()
    {
        // FixedUpdate runs on the physics step, so this limits the countdown work to about once
        // per second.
        if (Time.time - this.m_lastUpdateTime < 1f)
        {
            return;
        }
        this.m_lastUpdateTime = Time.time;
        if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.SIGNUP || BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.VERIFY)
        {
            if (this.labelSingUpLeftTime.gameObject.activeSelf)
            {
                // Configured times are hhmm integers, compared against seconds since midnight on
                // the server clock. For example, BWPPMatchTime 2030 is 73800 seconds; at 20:10:15
                // (72615) this leaves 1185 seconds, shown as 19:45.
                DateTime serverDateTime = Utils.GetServerDateTime();
                int matchTime = Games.GlobeDefine.GlobeVar._GameConfig.BWPPMatchTime;
                int nowSeconds = serverDateTime.Hour * 60 * 60 + serverDateTime.Minute * 60 + serverDateTime.Second;
                long signUpLeftSeconds = (long)(matchTime / 100 * 60 * 60 + matchTime % 100 * 60 - nowSeconds);
                long leftMinutes = signUpLeftSeconds / 60L;
                long leftSeconds = signUpLeftSeconds % 60L;
                // After the target time both parts go negative and are clamped to 0. The parts are
                // not zero-padded, so 65 seconds shows as 1:5.
                if (leftMinutes < 0L)
                {
                    leftMinutes = 0L;
                }
                if (leftSeconds < 0L)
                {
                    leftSeconds = 0L;
                }
                this.labelSingUpLeftTime.text = string.Format("{0}:{1}", leftMinutes, leftSeconds);
            }
        }
        if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.PREPARE && this.labelPrepareLeftTime.gameObject.activeSelf)
        {
            // Same computation as the sign-up countdown, measured against BWPPVerifyTime.
            DateTime serverDateTime = Utils.GetServerDateTime();
            int verifyTime = Games.GlobeDefine.GlobeVar._GameConfig.BWPPVerifyTime;
            int nowSeconds = serverDateTime.Hour * 60 * 60 + serverDateTime.Minute * 60 + serverDateTime.Second;
            long prepareLeftSeconds = (long)(verifyTime / 100 * 60 * 60 + verifyTime % 100 * 60 - nowSeconds);
            long leftMinutes = prepareLeftSeconds / 60L;
            long leftSeconds = prepareLeftSeconds % 60L;
            if (leftMinutes < 0L)
            {
                leftMinutes = 0L;
            }
            if (leftSeconds < 0L)
            {
                leftSeconds = 0L;
            }
            this.labelPrepareLeftTime.text = string.Format("{0}:{1}", leftMinutes, leftSeconds);
        }
        if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.ACTIVE && this.labelMatchTime.gameObject.activeSelf)
        {
            int waitedSeconds = Mathf.FloorToInt(Time.time - BWPPController.s_clickSignUpTime);
            int minutes = waitedSeconds / 60;
            int seconds = waitedSeconds % 60;
            string timeText = string.Empty;
            if (minutes < 10)
            {
                timeText += minutes.ToString("d2");
            }
            else
            {
                timeText += minutes.ToString();
            }
            timeText += ":";
            timeText += seconds.ToString("d2");
            this.labelMatchTime.text = timeText;
            // Adds one more dot each second, cycling through 0 to 3; at 125 seconds, 125 % 4 gives
            // one dot.
            int dotCount = waitedSeconds % 4;
            string dots = string.Empty;
            for (int i = 0; i < dotCount; i++)
            {
                dots += ".";
            }
            this.labelMatchTime.text = this.m_MatchingStr + dots;
        }
    }

    public void OnClickClose()
    {
        // When opened from the copy scene, closing shows the copy scene root and clears the flag.
        if (BWPPController.s_bOpenFromCopyScene)
        {
            UIManager.ShowUI(UIInfo.CopySceneRoot, null, null);
            BWPPController.s_bOpenFromCopyScene = false;
        }
        else
        {
            UIManager.CloseUI(UIInfo.BWPPRoot);
        }
    }

    public void OnClickOpenMyTeam()
    {
        SwordTeamController.OpenSwordTeamUI(SwordTeamController.OPEN_TYPE.OPEN_TYPE_INVALID, false);
    }

    /// <summary>
    /// Creating a team opens the sword-team UI with this panel's open type and the true flag. The
    /// my-team button uses the invalid type.
    /// </summary>
    public void OnClickCreateTeam()
    {
        SwordTeamController.OpenSwordTeamUI(SwordTeamController.OPEN_TYPE.TYPE_BWPVPACTUI, true);
    }

    public void OnClickOpenRank()
    {
        this.rankInfo.gameObject.SetActive(true);
    }

    public void OnClickOpenTipActivity()
    {
        this.objTipActivity.SetActive(true);
    }

    public void OnClickCloseTipActivity()
    {
        this.objTipActivity.SetActive(false);
    }

    public void OnClickCloseTipRank()
    {
        this.objTipRank.SetActive(false);
    }

    public void OnClickSignUp()
    {
        // Signing up needs a sword team. It is refused with a notice once m_teamGuid differs from
        // ulong.MaxValue, which this class treats as a team already signed up.
        if (!GameManager.PlayerDataPool.IsHaveSwordTeam())
        {
            Utils.CentreNotice(0x1beb, false, new object[0]);
            return;
        }
        if (BigWorldPVPData.m_bwppMatchInfo.m_teamGuid != 18446744073709551615uL)
        {
            Utils.CentreNotice(0x1bee, false, new object[0]);
            return;
        }
        // signupType 0 is the plain sign-up. The match button sends 1, and the confirmed match
        // sends 2.
        new CG_BIGWORLDPVP_PRE_SIGNUP_PAK
        {
            data = 
            {
                signupType = 0,
                matchOpenOrClose = 0
            }
        }.SendPacket();
    }

    public void OnClickExchangeHonour()
    {
        AutoPlayerData.NeedToBackToBWPP = true;
        ShoppingMallController.ShowExchange(2);
    }

    public void OnClickOpMatch()
    {
        // A nonzero begin time means matching is running, so the button sends matchOpenOrClose 0.
        // Otherwise it sends 1 and restarts the local waiting timer.
        if (BigWorldPVPData.m_bwppBeginMatchTime > 0uL)
        {
            new CG_BIGWORLDPVP_PRE_SIGNUP_PAK
            {
                data = 
                {
                    signupType = 1,
                    matchOpenOrClose = 0
                }
            }.SendPacket();
        }
        else
        {
            new CG_BIGWORLDPVP_PRE_SIGNUP_PAK
            {
                data = 
                {
                    signupType = 1,
                    matchOpenOrClose = 1
                }
            }.SendPacket();
            BWPPController.s_clickSignUpTime = Time.time;
        }
    }

    public void OnClickOpenReward()
    {
        UIManager.ShowUI(UIInfo.TeamPKRewards, null, null);
    }

    public void OnClickChangeToBigWorld()
    {
        new CG_BWPP_GOTOBIGWORLD_PAK
        {
            data = 
            {
                opType = 0
            }
        }.SendPacket();
    }

    public void FreshWindow()
    {
        // Both team buttons are hidden first; only the default and sign-up paths turn one back on
        // through ShowTeamButton.
        this.objBtnCreateTeam.SetActive(false);
        this.objBtnMyTeam.SetActive(false);
        this.UpdateLeftWindow();
        // Open rank lists are refreshed in place; closed ones are left alone.
        if (this.rankInfo.gameObject.activeSelf)
        {
            this.rankInfo.FreshRank();
        }
        if (this.finishRankInfo.gameObject.activeSelf)
        {
            this.finishRankInfo.FreshRank();
        }
        // The branches rely on the declared order of BWPPState values. Up to NONE gives the
        // default window; below ACTIVE gives the sign-up window. Up to AWARD gives the active
        // window for a registered team, or the sign-up window otherwise. Anything later gives the
        // default window again.
        if (BigWorldPVPData.m_bwppState <= BigWorldPVPData.BWPPState.NONE)
        {
            this.ShowDefaultWindow();
        }
        else if (BigWorldPVPData.m_bwppState < BigWorldPVPData.BWPPState.ACTIVE)
        {
            this.ShowWindow(BWPPController.WindowType.SIGNUP);
            this.UpdateSignUpWindow();
        }
        else if (BigWorldPVPData.m_bwppState <= BigWorldPVPData.BWPPState.AWARD)
        {
            if (BigWorldPVPData.m_bwppMatchInfo.m_teamGuid == 18446744073709551615uL)
            {
                this.ShowWindow(BWPPController.WindowType.SIGNUP);
                this.UpdateSignUpWindow();
            }
            else
            {
                this.ShowWindow(BWPPController.WindowType.ACTIVE);
                this.UpdateActiveWindow();
            }
        }
        else
        {
            this.ShowDefaultWindow();
        }
    }

    public void OnRecvMatchConfirm(string serverTip)
    {
        // With no server text, a plain OK/Cancel confirm opens. With text, custom captions are set
        // before the dynamic box opens, and its extra button calls NotifyTeamMember. In both cases
        // OK runs DoOpMatch.
        if (string.IsNullOrEmpty(serverTip))
        {
            MessageBoxController.OpenOKCancelBox(0x1c00, 2, new MessageBoxController.OnOKClick(this.DoOpMatch), null, -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(0x11), StrDictionary.GetDicByID(0x12));
            MessageBoxController.OpenOKCancelDynamicBox(serverTip, StrDictionary.GetDicByID(0x2), StrDictionary.GetDicByID(0x1d04), new MessageBoxController.OnDynamicClick(this.NotifyTeamMember), new MessageBoxController.OnOKClick(this.DoOpMatch), null, MessageBoxController.PASSWORD.INVALID);
        }
    }

    private void NotifyTeamMember()
    {
        new CG_BWPP_GOTOBIGWORLD_PAK
        {
            data = 
            {
                opType = 1
            }
        }.SendPacket();
    }

    private void DoOpMatch()
    {
        // signupType 2 follows the confirmation; the waiting timer restarts here, as in
        // OnClickOpMatch.
        new CG_BIGWORLDPVP_PRE_SIGNUP_PAK
        {
            data = 
            {
                signupType = 2,
                matchOpenOrClose = 1
            }
        }.SendPacket();
        BWPPController.s_clickSignUpTime = Time.time;
    }

    private void ShowWindow(BWPPController.WindowType window)
    {
        // At most one window is active, and none for NONE.
        this.objWindowActivity.SetActive(window == BWPPController.WindowType.ACTIVE);
        this.objWindowNotOpen.SetActive(window == BWPPController.WindowType.NOTOPEN);
        this.objWindowSignUp.SetActive(window == BWPPController.WindowType.SIGNUP);
        this.objWindowFinish.SetActive(window == BWPPController.WindowType.FINISH);
    }

    private void ShowDefaultWindow()
    {
        DateTime serverDateTime = Utils.GetServerDateTime();
        // Hour and minute are padded and joined, then parsed: 09:05 becomes "0905" and then 905,
        // which compares with the hhmm value BWPPEndTime.
        string s = serverDateTime.Hour.ToString("D2") + serverDateTime.Minute.ToString("D2");
        int nowHourMinute = -1;
        int.TryParse(s, out nowHourMinute);
        // The finish window shows only on the open day and strictly after the end time; any other
        // time shows the not-open window.
        if ((int)serverDateTime.DayOfWeek == Games.GlobeDefine.GlobeVar._GameConfig.BWPPOpenDay && nowHourMinute > Games.GlobeDefine.GlobeVar._GameConfig.BWPPEndTime)
        {
            this.ShowWindow(BWPPController.WindowType.FINISH);
        }
        else
        {
            this.ShowWindow(BWPPController.WindowType.NOTOPEN);
        }
        this.ShowTeamButton();
        this.UpdateFinishWindow();
    }

    private void UpdateLeftWindow()
    {
        int round = BigWorldPVPData.m_bwppTureNum;
        if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.ACTIVE || BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.AWARD)
        {
            this.labelState.text = StrDictionary.GetDicByID(0x9cf);
        }
        else if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.WAITFORREADY)
        {
            this.labelState.text = StrDictionary.GetDicByID(0x1923);
        }
        else if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.NONE)
        {
            this.labelState.text = StrDictionary.GetDicByID(0x9ce);
            DateTime serverDateTime = Utils.GetServerDateTime();
            string s = serverDateTime.Hour.ToString("D2") + serverDateTime.Minute.ToString("D2");
            int nowHourMinute = -1;
            int.TryParse(s, out nowHourMinute);
            // In the idle state, on another weekday or after today's end time, the counter moves
            // on to the next round.
            if ((int)serverDateTime.DayOfWeek != Games.GlobeDefine.GlobeVar._GameConfig.BWPPOpenDay || nowHourMinute > Games.GlobeDefine.GlobeVar._GameConfig.BWPPEndTime)
            {
                round++;
            }
        }
        else
        {
            this.labelState.text = StrDictionary.GetDicByID(0x9ce);
        }
        // A round of zero, or one beyond the final round count, falls back to round 1.
        if (round == 0 || round > Games.GlobeDefine.GlobeVar._GameConfig.BWPVPFinalNeedRound)
        {
            round = 1;
        }
        this.labelHonour.text = StrDictionary.GetClientDictionaryString("#{5159}", new object[]
        {
            GameManager.PlayerDataPool.Honour
        });
        this.labelTurn.text = StrDictionary.GetClientDictionaryString("#{5618}", new object[]
        {
            round
        });
    }

    private void ShowTeamButton()
    {
        if (GameManager.PlayerDataPool.IsHaveSwordTeam())
        {
            this.objBtnMyTeam.SetActive(true);
            this.objBtnCreateTeam.SetActive(false);
        }
        else
        {
            this.objBtnMyTeam.SetActive(false);
            this.objBtnCreateTeam.SetActive(true);
        }
    }

    private void UpdateSignUpWindow()
    {
        // Every part is hidden first, so each branch below only turns on what it needs.
        this.objSignUpSuccess.SetActive(false);
        this.objSignUpFail.SetActive(false);
        this.objSignUpCurrentState.SetActive(false);
        this.objSignUpTip.SetActive(false);
        this.objSignUpTipFail.SetActive(false);
        this.objSignUpTipSuccess.SetActive(false);
        this.btnSignUp.gameObject.SetActive(false);
        this.objPrepareTip.SetActive(false);
        this.objSignUpLeftTime.SetActive(false);
        this.objPrepareLeftTime.SetActive(false);
        this.labelSignUpCurrentStateGroup.gameObject.SetActive(false);
        this.labelSignUpCurrentStateScore.gameObject.SetActive(false);
        if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.SIGNUP || BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.VERIFY)
        {
            // If the team is not registered or the player has no sword team, the countdown and
            // sign-up button show. The button is clickable only in SIGNUP, not in VERIFY.
            if (BigWorldPVPData.m_bwppMatchInfo.m_teamGuid == 18446744073709551615uL || !GameManager.PlayerDataPool.IsHaveSwordTeam())
            {
                this.objSignUpLeftTime.SetActive(true);
                this.objSignUpTip.SetActive(true);
                this.btnSignUp.gameObject.SetActive(true);
                this.btnSignUp.isEnabled = (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.SIGNUP);
            }
            else
            {
                this.btnSignUp.gameObject.SetActive(false);
                // For a registered team, a negative group shows only the success mark. Groups 0 to
                // 4 each pick their own name, and any other group keeps the default string.
                if (BigWorldPVPData.m_bwppMatchInfo.m_group < 0)
                {
                    this.objSignUpSuccess.SetActive(true);
                }
                else
                {
                    this.objSignUpSuccess.SetActive(false);
                    this.objSignUpCurrentState.SetActive(true);
                    this.labelSignUpCurrentStateGroup.gameObject.SetActive(true);
                    this.labelSignUpCurrentStateScore.gameObject.SetActive(true);
                    string dicByID = StrDictionary.GetDicByID(7391);
                    if (BigWorldPVPData.m_bwppMatchInfo.m_group == 0)
                    {
                        dicByID = StrDictionary.GetDicByID(7386);
                    }
                    else if (BigWorldPVPData.m_bwppMatchInfo.m_group == 1)
                    {
                        dicByID = StrDictionary.GetDicByID(7387);
                    }
                    else if (BigWorldPVPData.m_bwppMatchInfo.m_group == 2)
                    {
                        dicByID = StrDictionary.GetDicByID(7388);
                    }
                    else if (BigWorldPVPData.m_bwppMatchInfo.m_group == 3)
                    {
                        dicByID = StrDictionary.GetDicByID(7389);
                    }
                    else if (BigWorldPVPData.m_bwppMatchInfo.m_group == 4)
                    {
                        dicByID = StrDictionary.GetDicByID(7390);
                    }
                    this.labelSignUpCurrentStateGroup.text = StrDictionary.GetClientDictionaryString("#{6858}", new object[]
                    {
                        dicByID
                    });
                    this.labelSignUpCurrentStateScore.text = StrDictionary.GetClientDictionaryString("#{6859}", new object[]
                    {
                        BigWorldPVPData.m_bwppMatchInfo.m_score
                    });
                }
                this.objSignUpTipSuccess.SetActive(true);
            }
            this.ShowTeamButton();
        }
        else if (BigWorldPVPData.m_bwppState == BigWorldPVPData.BWPPState.PREPARE)
        {
            this.objPrepareTip.SetActive(true);
            this.objPrepareLeftTime.SetActive(true);
            this.ShowTeamButton();
        }
        else
        {
            // Any other state shows a disabled sign-up button with the failure mark and tip.
            this.btnSignUp.gameObject.SetActive(true);
            this.btnSignUp.isEnabled = false;
            this.objSignUpFail.SetActive(true);
            this.objSignUpTipFail.SetActive(true);
        }
    }

    private void UpdateActiveWindow()
    {
        // Each slot gets one icon: a flag of 0, a positive flag and a negative flag each have
        // their own sprite. Slots past the recorded flags reuse the negative-flag sprite.
        for (int i = 0; i < this.sprActiveResultArray.Length; i++)
        {
            if (i < BigWorldPVPData.m_bwppWinFlags.Count)
            {
                if (BigWorldPVPData.m_bwppWinFlags[i] == 0)
                {
                    this.sprActiveResultArray[i].spriteName = "17";
                }
                else if (BigWorldPVPData.m_bwppWinFlags[i] > 0)
                {
                    this.sprActiveResultArray[i].spriteName = "16";
                }
                else
                {
                    this.sprActiveResultArray[i].spriteName = "18";
                }
            }
            else
            {
                this.sprActiveResultArray[i].spriteName = "18";
            }
        }
        if (BigWorldPVPData.m_bwppBeginMatchTime > 0uL)
        {
            this.labelMatchBtnName.text = StrDictionary.GetDicByID(0x12d);
            this.objMatchState.SetActive(true);
            // Elapsed seconds from the begin time to the server clock show as a plain number; a
            // zero or negative difference shows 00:00.
            if (GameManager.ServerAnsiTime - (int)BigWorldPVPData.m_bwppBeginMatchTime > 0)
            {
                this.labelMatchTime.text = (GameManager.ServerAnsiTime - (int)BigWorldPVPData.m_bwppBeginMatchTime).ToString();
            }
            else
            {
                this.labelMatchTime.text = "00:00";
            }
        }
        else
        {
            this.labelMatchBtnName.text = StrDictionary.GetDicByID(0x444);
            this.objMatchState.SetActive(false);
        }
        this.labelActiveScore.text = StrDictionary.GetDicByID(0x9d3) + BigWorldPVPData.m_bwppMatchInfo.m_score.ToString();
        // Shows matches played out of 10; with 3 left, 7 and 10 fill the text.
        this.labelActiveTitle.text = StrDictionary.GetClientDictionaryString("#{5621}", new object[]
        {
            10 - BigWorldPVPData.m_bwppLeftMatchTimes,
            10
        });
        this.labelActiveWin.text = StrDictionary.GetClientDictionaryString("#{5619}", new object[]
        {
            BigWorldPVPData.CalBWPPWinResult(true)
        });
        this.labelActiveLose.text = StrDictionary.GetClientDictionaryString("#{5620}", new object[]
        {
            BigWorldPVPData.CalBWPPWinResult(false)
        });
        // The bonus label shows only for a positive streak and gives (streak + 1) * 10, so a
        // streak of 2 shows 30.
        int num = BigWorldPVPData.CalBWPPContineWin();
        this.labelBonusPoint.gameObject.SetActive(num > 0);
        this.labelBonusPoint.text = StrDictionary.GetClientDictionaryString("#{5622}", new object[]
        {
            (num + 1) * 10
        });
        this.sprActiveGradeIcon.spriteName = BigWorldPVPData.GetBWPPGradeName(BigWorldPVPData.m_bwppMatchInfo.m_group);
    }

    private void UpdateFinishWindow()
    {
        // Without a sword team or a registered team, the group tip is blank.
        if (!GameManager.PlayerDataPool.IsHaveSwordTeam() || BigWorldPVPData.m_bwppMatchInfo.m_teamGuid == 18446744073709551615uL)
        {
            this.labelMatchFinshGroupTip.text = string.Empty;
            return;
        }
        int group = BigWorldPVPData.m_bwppMatchInfo.m_group;
        // Compares the current group with the last one. A negative value on either side, or an
        // unchanged group, gives the same tip. A lower group number picks a tip for each group 0
        // to 4, a higher one a tip for each group 1 to 5, and any other group leaves the tip
        // blank.
        if (BigWorldPVPData.m_bwppMatchInfo.m_lastGroup < 0 || group < 0)
        {
            this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9f);
        }
        else if (group < BigWorldPVPData.m_bwppMatchInfo.m_lastGroup)
        {
            if (group == 0)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c99);
            }
            else if (group == 1)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c98);
            }
            else if (group == 2)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c97);
            }
            else if (group == 3)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c96);
            }
            else if (group == 4)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c95);
            }
            else
            {
                this.labelMatchFinshGroupTip.text = string.Empty;
            }
        }
        else if (group > BigWorldPVPData.m_bwppMatchInfo.m_lastGroup)
        {
            if (group == 1)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9e);
            }
            else if (group == 2)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9d);
            }
            else if (group == 3)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9c);
            }
            else if (group == 4)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9b);
            }
            else if (group == 5)
            {
                this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9a);
            }
            else
            {
                this.labelMatchFinshGroupTip.text = string.Empty;
            }
        }
        else
        {
            this.labelMatchFinshGroupTip.text = StrDictionary.GetDicByID(0x1c9f);
        }
    }
}
