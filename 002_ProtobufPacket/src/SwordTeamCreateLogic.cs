/*
 * Handles the create-team dialog: the entered name is checked with the chat name filter, a notice
 * is shown and nothing is sent if it fails, and otherwise the main player sends a create request.
 * When enabled while the player already has a team, it shows the team root window instead.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;

public class SwordTeamCreateLogic : MonoBehaviour 
{
    public UIInput m_SwordTeamNameInput;

    // 单例
    private static SwordTeamCreateLogic m_Instance = null;
    public static SwordTeamCreateLogic Instance() { return m_Instance; }  
    
    void OnEnable()
    {
        m_Instance = this;

        if (GameManager.PlayerDataPool.IsHaveSwordTeam())
        {
            UIManager.ShowUI(UIInfo.SwordTeamRoot);
        }
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void OnCloseWindow()
    {
        gameObject.SetActive(false);
    }
    
    public void OnSendCreatInfo()
    {
        if (ChatFilter.IsStrFilter_Name(m_SwordTeamNameInput.value))
        {
            Utils.CentreNotice(7073);
            return;
        }
      
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.ReqCreateSwordTeam(m_SwordTeamNameInput.value);
        }
     }
}
