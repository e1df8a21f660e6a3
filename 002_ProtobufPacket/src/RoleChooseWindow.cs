/*
 * Lists the account's roles in fixed selection slots, shows a 3D model of the selected one, and
 * sends the select-role request when the player enters the game. OnEnable applies a pending
 * auto-select GUID by storing it as the last used role. InitRoleSelectItems then highlights that
 * role's slot, or slot 0, and the model is loaded at once or deferred to Update through
 * m_bWaitLoadModel. m_curSelectItemIndex is the selection shared by the model, the enter button
 * and the 3D Touch check, which enters the game one second after enabling or resuming when a
 * shortcut event is pending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;


// 选择角色界面.
public class RoleChooseWindow : MonoBehaviour
{
    // 选择项列表.
    public RoleSelectItem[] roleSelectItems;

    // 角色口袋.
    public LoginAvatarItem avatarItem;

    /// <summary>
    /// Index into both roleSelectItems and LoginData.listRoleData, since slot i shows role i; -1
    /// means nothing is selected.
    /// </summary>
    int m_curSelectItemIndex = -1;

    /// <summary>
    /// Set when a model load is deferred; Update calls ShowSelectModel on the first frame where it
    /// is set and avatarItem.LoadFinish is true, then clears it.
    /// </summary>
    bool m_bWaitLoadModel = false;

    void Update()
    {
        if (m_bWaitLoadModel && avatarItem.LoadFinish)
        {
            ShowSelectModel();
            m_bWaitLoadModel = false;
        }
    }

    void OnEnable()
    {
        // ulong.MaxValue marks that no auto-select is pending, and the GUID is reset below so it
        // is applied at most once. A GUID not among the account's roles shows message box 8631
        // instead.
        if (LoginData.m_autoSelectRoleGuid != ulong.MaxValue)
        {
            bool bOwn = false;
            for (int i = 0; i < LoginData.listRoleData.Count; i++)
            {
                if (LoginData.listRoleData[i].guid == LoginData.m_autoSelectRoleGuid)
                {
                    bOwn = true;
                    break;
                }
            }

            if (bOwn)
            {
                PlayerPreferenceData.LastRoleGUID = LoginData.m_autoSelectRoleGuid;
            }
            else
            {
                MessageBoxController.OpenOKBox(8631, 2, null);
            }
            LoginData.m_autoSelectRoleGuid = ulong.MaxValue;
        }

        m_curSelectItemIndex = -1;
        InitRoleSelectItems();

        if (!avatarItem.LoadFinish)
        {
            ShowSelectModel();
        }
        else
        {
            m_bWaitLoadModel = true;
        }

        StartCoroutine(My3dTouchInfo());
    }

    void InitRoleSelectItems()
    {
        // Every slot is first reset with a null role, so slots beyond the role count show as
        // empty; roles past the slot count are not shown.
        for (int i = 0; i < roleSelectItems.Length; i++)
        {
            roleSelectItems[i].InitData(this, null);
        }

        ulong lastGUID = PlayerPreferenceData.LastRoleGUID;
        for (int i = 0; i < LoginData.listRoleData.Count; i++)
        {
            if (i >= roleSelectItems.Length)
                break;

            LoginData.RoleData role = LoginData.listRoleData[i];

            roleSelectItems[i].InitData(this, role);

            if (role.guid == lastGUID)
            {
                m_curSelectItemIndex = i;
                roleSelectItems[i].EnableHighlight(true);
            }
            else
            {
                roleSelectItems[i].EnableHighlight(false);
            }
        }

        // Example: with 4 slots, 2 roles and a stored GUID matching neither, slot 0 is highlighted
        // and selected. With no roles the index is still 0, but ShowSelectModel and
        // OnEnterGameClick then find no role there and do nothing.
        if (m_curSelectItemIndex < 0 && roleSelectItems.Length > 0)
        {
            roleSelectItems[0].EnableHighlight(true);
            m_curSelectItemIndex = 0;
        }
    }

    public void OnRoleSelectItemClick(RoleSelectItem item)
    {
        // An empty slot opens role creation, but only when avatarItem.LoadFinish is true.
        if (item.GetRoleData() == null && avatarItem.LoadFinish)
        {
            UIControllerBase<LoginController>.Instance().ShowCreateRole();
            return;
        }

        // Slots are matched by GameObject name, so clicking the selected slot does nothing, and
        // slot names must differ.
        if (m_curSelectItemIndex >= 0 && m_curSelectItemIndex < roleSelectItems.Length && item.name == roleSelectItems[m_curSelectItemIndex].name)
            return;

        for (int i = 0; i < roleSelectItems.Length; i++)
        {
            if (roleSelectItems[i].name == item.name)
            {
                m_curSelectItemIndex = i;
                roleSelectItems[i].EnableHighlight(true);
            }
            else
            {
                roleSelectItems[i].EnableHighlight(false);
            }
        }

        if (!avatarItem.LoadFinish)
        {
            ShowSelectModel();
        }
        else
        {
            m_bWaitLoadModel = true;
        }
    }

    void ShowSelectModel()
    {
        // The index is checked against the role list rather than the slot array, since the model
        // data comes from the role.
        if (m_curSelectItemIndex >= 0 && m_curSelectItemIndex < LoginData.listRoleData.Count)
        {
            LoginData.RoleData curRole = LoginData.listRoleData[m_curSelectItemIndex];       
            int roleBaseID = LoginController.GetRoleBaseID(curRole.profession, curRole.sexType);

            avatarItem.LoadModel(roleBaseID, curRole.profession, curRole.sexType,
				                curRole.bodyvisual, curRole.weaponvisual, curRole.talismanvisual, curRole.facevisual, curRole.hairvisual, curRole.weaponrefinevisual, curRole.weaponpolishvisual, curRole.bodycoloreffectvisual);
			avatarItem.ChangeModelOffset(LoginController.LoginModel.RoleChoose);
			//相机偏移
			if(UIControllerBase<LoginController>.Instance() != null)
				UIControllerBase<LoginController>.Instance().ChangeCameraOffset(LoginController.LoginModel.RoleChoose, curRole.profession, curRole.sexType);
		}
	}
    
    public void OnEnterGameClick()
	{
		// Requires a selection that is valid in both the slot array and the role list.
		if(m_curSelectItemIndex < 0 || m_curSelectItemIndex >= roleSelectItems.Length || m_curSelectItemIndex >= LoginData.listRoleData.Count)
			return;
        PlatformHelper.RecordEvent("10_B_ChooseRole");
        PlatformHelper.RecordEvent("11_ClickEnterGame");
		LoginData.RoleData curRole = LoginData.listRoleData[m_curSelectItemIndex];
		
		// The wait box is opened before sending, with the controller's ConnectLost as its
		// callback; ShowFailTip closes it on a failed result.
		MessageBoxController.OpenWaitBox(1849, 2, 30f, 0.5f, UIControllerBase<LoginController>.Instance().ConnectLost);
		
		LoginData.SendSelectRole(curRole.guid, OnSelectRoleResult);

        GC_ENTER_SCENE_Handler.isNeedSubmitRoleData = true;
	}

    void OnSelectRoleResult(int result, int param)
    {
        // Result 0 causes no action here; any other result shows an error after one second.
        if(result != 0)
        {
            StartCoroutine(ShowFailTip(result, param));
        }
    }

    IEnumerator ShowFailTip(int result, int param)
    {
        yield return new WaitForSeconds(1.0f);
        MessageBoxController.Close();
        // Result 2 formats string 5826 with param; every other non-zero result shows message 5855.
        if (result == 2)
        {
            string str = StrDictionary.GetClientDictionaryString("#{5826}", param);
            MessageBoxController.OpenOKBox(str, null);
        }
        else
        {
            MessageBoxController.OpenOKBox(5855, -1);
        }       
    }


	// 返回服务器选择.
	public void OnClickBack()
	{
		if(null != UIControllerBase<LoginController>.Instance())
			UIControllerBase<LoginController>.Instance().ShowServerChoose();
	}

    void OnApplicationPause(bool paused)
    {
        // On resume the 3D Touch check runs again, so a pending event set while paused is still
        // acted on.
        if (!paused)
        {
            StartCoroutine(My3dTouchInfo());
        }
    }

    //3d Touch 快捷方式
    IEnumerator My3dTouchInfo()
    {
        yield return new WaitForSeconds(1.0f);
        if (!string.IsNullOrEmpty(GameManager.My3dTouchEnvent))
        {
            OnEnterGameClick();
        }
    }
}
