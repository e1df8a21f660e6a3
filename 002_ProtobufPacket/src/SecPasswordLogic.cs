/*
 * Runs the second-password window by switching among five panel nodes: a confirmation prompt, the
 * entry menu for a player who already has a password, the unlock input, first-time setup and
 * password change. Each node-switching method leaves exactly one node active. OnEnable reads flags
 * from AutoPlayerData and the player's SecPasswordData to pick the starting node, then clears
 * those flags and sends a red-point-read packet. Button handlers check inputs locally and send
 * set, modify, unlock or cancel requests, attaching the main player's GUID when one exists.
 */
using UnityEngine;

public class SecPasswordLogic : MonoBehaviour {

    //由游戏推进，确认是否设置二级密码界面
    public GameObject m_OptionConfirmNode;

    //已设定，点右上角图标出来的选项界面，进行设定密码或者修改密码
    public GameObject m_SetOrModifyEntryNode;

    //解锁时输入密码框界面
    public GameObject m_InputSecPasswordNode;

    //首次设定二级密码
    public GameObject m_SetPasswordNode;

    //修改二级密码
    public GameObject m_ModifyPasswordNode;

    /// <summary>
    /// Countdown text filled by UpdateCancleSecPassword, which also chooses the caption in
    /// m_ForceUnlockBtnLb.
    /// </summary>
    public UILabel m_ForceUnLockCD;
    
    public UILabel m_ForceUnlockBtnLb;

    public UIButton m_SetPasswrdBtn;

    public UIButton m_ChangePasswrdBtn;

    public UIButton m_ForceUnlockBtn;

    public UISprite m_ForceUnlockBtnBackSp;

    public UIInput m_UnlockSecpasswordInput;

    public UIInput m_SetPassword;
    public UIInput m_SetPasswordSure;

    public UIInput m_ModifyPasswordOld;
    public UIInput m_ModifyPassword;
    public UIInput m_ModifyPasswordSure;

    private static SecPasswordLogic m_Instance;

    public static SecPasswordLogic Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        // Without password data the window opens with no node change, no singleton registered and
        // no packet sent.
        if(GameManager.PlayerDataPool.PlayerSecPassWordData == null)
        {
            return;
        }
        // A pending unlock request takes precedence over the normal set or entry view.
        if (AutoPlayerData.IsNowToUnlockSecPassword)
        {
            UnLockSecpasswordWin();
        }
        else
        {
            // InitUI reads IsClickOpenUISecPassword, so that flag must be cleared only after this
            // call, as done below.
            InitUI(GameManager.PlayerDataPool.PlayerSecPassWordData.IsSecPasswordSetted);
        }
        // Both flags are one-shot: once cleared, the next opening shows the normal view unless
        // they are set again.
        AutoPlayerData.IsNowToUnlockSecPassword = false;
        m_Instance = this;

        AutoPlayerData.IsClickOpenUISecPassword = false;
        // Sent with param 0 on every opening that has password data.
        CG_SECPASSWORD_REDPOINTREADED_PAK packet = new CG_SECPASSWORD_REDPOINTREADED_PAK();
        packet.data.param = 0;
        packet.SendPacket();
    }

    void OnDisable()
    {
        // Cleared so that Instance() returns null while the window is closed.
        m_Instance = null;
    }

    /// <summary>
    /// Declining the prompt closes the window through OnClickClosePanel.
    /// </summary>
    public void OnClickSeeYouNextTime()
    {
        OnClickClosePanel();
    }

    public void OnClickEnterSetSecpasswrdForNotice()
    {
        //操作确认界面
        m_OptionConfirmNode.SetActive(false);

        //已设定二级密码，右上角进来的界面
        m_SetOrModifyEntryNode.SetActive(false);

        //解锁二级密码界面
        m_InputSecPasswordNode.SetActive(false);

        //首次设定密码界面
        m_SetPasswordNode.SetActive(true);

        //修改密码界面
        m_ModifyPasswordNode.SetActive(false);
    }

    public void UnLockSecpasswordWin()
    {
        //操作确认界面
        m_OptionConfirmNode.SetActive(false);

        //已设定二级密码，右上角进来的界面
        m_SetOrModifyEntryNode.SetActive(false);

        //解锁二级密码界面
        m_InputSecPasswordNode.SetActive(true);

        //首次设定密码界面
        m_SetPasswordNode.SetActive(false);

        //修改密码界面
        m_ModifyPasswordNode.SetActive(false);
    }

    /// <summary>
    /// With a password set, the entry menu appears with the set button disabled and grayed and the
    /// change and force-unlock buttons enabled. Without one, the setup form or the confirmation
    /// prompt appears, the change and force-unlock buttons are disabled and grayed, and the set
    /// button keeps its earlier state.
    /// </summary>
    public void InitUI(bool isSecPasswordSeted)
    {
        if (isSecPasswordSeted)
        {
            //操作确认界面
            m_OptionConfirmNode.SetActive(false);

            //已设定二级密码，右上角进来的界面
            m_SetOrModifyEntryNode.SetActive(true);

            //解锁二级密码界面
            m_InputSecPasswordNode.SetActive(false);

            //首次设定密码界面
            m_SetPasswordNode.SetActive(false);

            //修改密码界面
            m_ModifyPasswordNode.SetActive(false);

            m_SetPasswrdBtn.enabled = false;
            Utils.FadeToGray(true, m_SetPasswrdBtn.gameObject);

            m_ChangePasswrdBtn.enabled = true;
            Utils.FadeToGray(false, m_ChangePasswrdBtn.gameObject);

            m_ForceUnlockBtn.enabled = true;
            Utils.FadeToGray(false, m_ForceUnlockBtn.gameObject);
        }
        else
        {
            
            //运维活动进来的，在设置密码板子；内部其他进来的(如话费界面等)，都提示确认层
            if (AutoPlayerData.IsClickOpenUISecPassword)
            {
                m_OptionConfirmNode.SetActive(false);

                //已设定二级密码，右上角进来的界面
                m_SetOrModifyEntryNode.SetActive(false);

                //解锁二级密码界面
                m_InputSecPasswordNode.SetActive(false);

                //首次设定密码界面
                m_SetPasswordNode.SetActive(true);

                //修改密码界面
                m_ModifyPasswordNode.SetActive(false);
            }
            else
            {
                //操作确认界面
                m_OptionConfirmNode.SetActive(true);

                //已设定二级密码，右上角进来的界面
                m_SetOrModifyEntryNode.SetActive(false);

                //解锁二级密码界面
                m_InputSecPasswordNode.SetActive(false);

                //首次设定密码界面
                m_SetPasswordNode.SetActive(false);

                //修改密码界面
                m_ModifyPasswordNode.SetActive(false);
            }          

            m_ChangePasswrdBtn.enabled = false;
            Utils.FadeToGray(true, m_ChangePasswrdBtn.gameObject);

            m_ForceUnlockBtn.enabled = false;
            Utils.FadeToGray(true, m_ForceUnlockBtn.gameObject);            
        }
        UpdateCancleSecPassword();
    }

    public void UpdateCancleSecPassword()
    {
        if (GameManager.PlayerDataPool.PlayerSecPassWordData != null)
        {
            double forceLockReleaseDurTime = GameManager.PlayerDataPool.PlayerSecPassWordData.ForceLockReleaseDurTime;
            if (forceLockReleaseDurTime > 0)
            {
                System.DateTime nowSer = Utils.GetServerDateTime();
                System.DateTime serAnsiTime = Utils.GetServerAnsiDateTime((long)forceLockReleaseDurTime);
                // ForceLockReleaseDurTime is treated as a server time stamp, and span is that
                // moment minus the current server time. Under one hour, span.Minutes is shown;
                // otherwise whole hours are shown, truncated. A span of 2 h 40 min shows 2 with
                // string 6708, and 45 min shows 45 with 6978. A zero or already passed value gives
                // caption 6686 and an empty countdown.
                System.TimeSpan span = serAnsiTime - nowSer;
                if (span.TotalSeconds > 0)
                {
                    double hours = span.TotalHours;
                    if (hours < 1)
                    {
                        m_ForceUnlockBtnLb.text = StrDictionary.GetDicByID(6687);    
                        m_ForceUnLockCD.text = StrDictionary.GetClientDictionaryString("#{6978}", span.Minutes);                        
                    }
                    else
                    {
                        m_ForceUnlockBtnLb.text = StrDictionary.GetDicByID(6687);    
                        m_ForceUnLockCD.text = StrDictionary.GetClientDictionaryString("#{6708}", (int)hours);
                    }
                }
                else
                {
                    m_ForceUnlockBtnLb.text = StrDictionary.GetDicByID(6686);
                    m_ForceUnLockCD.text = string.Empty;
                }
            }
            else
            {
                m_ForceUnlockBtnLb.text = StrDictionary.GetDicByID(6686);
                m_ForceUnLockCD.text = string.Empty; 
            }
        }  
    }
    
    public void OnClickCancleInputPasswor()
    {
        OnClickClosePanel();
    }    

    public void OnClickSureToUnlock()
    {
        // An empty entry shows notice 6699 and sends nothing; the option and release codes cached
        // in SecPasswordData travel with the password.
        if (m_UnlockSecpasswordInput.value.Length <= 0)
        {
            Utils.CentreNotice(6699);
            return;
        }
        if (GameManager.PlayerDataPool.PlayerSecPassWordData == null)
        {
            return;
        }
        CG_SECPASSWORD_RELEASELOCK_PAK packet = new CG_SECPASSWORD_RELEASELOCK_PAK();
        packet.data.optiontype = GameManager.PlayerDataPool.PlayerSecPassWordData.SecpasswordOptionType;
        packet.data.releastype = GameManager.PlayerDataPool.PlayerSecPassWordData.SecpasswordReleaseType;
        packet.data.Password = m_UnlockSecpasswordInput.value;

        // Without a main player the packet is still sent, without setting PlayerGuid.
        if(ObjManager.MainPlayer != null)
        {
            packet.data.PlayerGuid = ObjManager.MainPlayer.GUID;
        }       

        packet.SendPacket();
    }

    //提示内部设定二级密码
    public void OnClickEnterSetSecpasswrdInside()
    {
        //操作确认界面
        m_OptionConfirmNode.SetActive(false);

        //已设定二级密码，右上角进来的界面
        m_SetOrModifyEntryNode.SetActive(false);

        //解锁二级密码界面
        m_InputSecPasswordNode.SetActive(false);

        //首次设定密码界面
        m_SetPasswordNode.SetActive(true);

        //修改密码界面
        m_ModifyPasswordNode.SetActive(false);
    }

    //点击右上角修改密码，进入内部修改密码界面
    public void OnClickEnterodifySecpasswrd()
    {
        //操作确认界面
        m_OptionConfirmNode.SetActive(false);

        //已设定二级密码，右上角进来的界面
        m_SetOrModifyEntryNode.SetActive(false);

        //解锁二级密码界面
        m_InputSecPasswordNode.SetActive(false);

        //首次设定密码界面
        m_SetPasswordNode.SetActive(false);

        //修改密码界面
        m_ModifyPasswordNode.SetActive(true);
    }

    /// <summary>
    /// A positive ForceLockReleaseDurTime skips the dialog and sends the cancel packet with param 1
    /// at once. Otherwise an OK/Cancel box (strings 6695, 6679) asks first, and OK sends param 0
    /// through SureToCalcleSecPassword.
    /// </summary>
    public void OnClickUnlockSecPassword()
    {
        if (GameManager.PlayerDataPool.PlayerSecPassWordData == null)
        {
            return;
        }

        if (GameManager.PlayerDataPool.PlayerSecPassWordData.ForceLockReleaseDurTime > 0)
        {
            OnClickCancleUnLockSecpasswrd();
        }
        else
        {
            MessageBoxController.OpenOKCancelBox(6695, 6679,
                SureToCalcleSecPassword, null);
        }
    }

    void SureToCalcleSecPassword()
    {
        // Nothing is sent when there is no main player, unlike the set, modify and unlock
        // requests, which are sent without a GUID.
        if (ObjManager.MainPlayer != null)
        {
            CG_CANCEL_SECPASSWORD_PAK packet = new CG_CANCEL_SECPASSWORD_PAK();
            packet.data.param = 0;
            packet.data.PlayerGuid = ObjManager.MainPlayer.GUID;
            packet.SendPacket();
        }
    }

    public void OnClickCancleUnLockSecpasswrd()
    {
        if (ObjManager.MainPlayer != null)
        {
            CG_CANCEL_SECPASSWORD_PAK packet = new CG_CANCEL_SECPASSWORD_PAK();
            packet.data.param = 1;
            packet.data.PlayerGuid = ObjManager.MainPlayer.GUID;
            packet.SendPacket();
        }
    }
    //设定二级密码提示
    public void OnClickConfirmSetPasswrd()
    {
        // Both fields must be non-empty (else notice 6699) and equal (else notice 6701); setup
        // sends optiontype 0 with an empty old password.
        if (m_SetPassword.value.Length <= 0 || m_SetPasswordSure.value.Length <= 0)
        {
            Utils.CentreNotice(6699);
            return;
        }
        if (m_SetPassword.value != m_SetPasswordSure.value)
        {
            Utils.CentreNotice(6701);
            return;
        }
        CG_SET_OR_MODIFY_SECPASSWORD_PAK packet = new CG_SET_OR_MODIFY_SECPASSWORD_PAK();
        packet.data.optiontype = 0;
        packet.data.newPassword = m_SetPassword.value;
        packet.data.oldPassword = string.Empty;

        if(ObjManager.MainPlayer != null)
        {
            packet.data.PlayerGuid = ObjManager.MainPlayer.GUID;
        }
        
        packet.SendPacket();
    }

    public void OnClickConfirmModifypasswrd()
    {
        // All three fields must be filled; the old password is not compared with anything locally,
        // only sent.
        if (m_ModifyPasswordOld.value.Length <= 0 || m_ModifyPassword.value.Length <= 0 || m_ModifyPasswordSure.value.Length <= 0)
        {
            Utils.CentreNotice(6699);
            return;
        }
		// Compares the length of the new password with its confirmation. A mismatch
		// stops the request with notice 7209 before the equality check.
		if (m_ModifyPassword.value.Length != m_ModifyPasswordSure.value.Length)
		{
            Utils.CentreNotice(7209);
			return;
		}
        // Only equal lengths reach here: "1234" and "1243" pass the length check and stop here
        // with notice 6701.
        if (m_ModifyPassword.value != m_ModifyPasswordSure.value)
        {
            Utils.CentreNotice(6701);
            return;
        }
        CG_SET_OR_MODIFY_SECPASSWORD_PAK packet = new CG_SET_OR_MODIFY_SECPASSWORD_PAK();
        // optiontype 1 marks a change, against 0 in OnClickConfirmSetPasswrd.
        packet.data.optiontype = 1;
        packet.data.newPassword = m_ModifyPassword.value;
        packet.data.oldPassword = m_ModifyPasswordOld.value;

        if(ObjManager.MainPlayer != null)
        {
            packet.data.PlayerGuid = ObjManager.MainPlayer.GUID;
        }
        
        packet.SendPacket();
    }

    public void OnClickClosePanel()
    {
        // Clearing the unlock flag keeps the next opening from jumping straight to the unlock
        // input.
        AutoPlayerData.IsNowToUnlockSecPassword = false;
        UIManager.CloseUI(UIInfo.SecPassword);
    }
}
