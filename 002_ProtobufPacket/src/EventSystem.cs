using System.Collections;
using Games.GlobeDefine;
using Games.Mission;
using UnityEngine;

/// <summary>
/// Runs the GameEvents the game hands it (arrival of auto-walk, the sign-in of the Windows
/// client): at once, or DelayTime seconds later when IsDelay.
/// </summary>
public class EventSystem
{
    public void PushEvent(GameEvent evt)
    {
        if (null == evt || evt.EventID == EVENT_DEFINE.EVENT_INVALID)
        {
            return;
        }
        if (evt.IsDelay && evt.DelayTime > 0f)
        {
            AssetLoader.Instance.StartCoroutine(ExecuteLater(evt));
        }
        else
        {
            ExecuteEvent(evt);
        }
    }

    private IEnumerator ExecuteLater(GameEvent evt)
    {
        yield return new WaitForSeconds(evt.DelayTime);
        ExecuteEvent(evt);
    }

    private void ExecuteEvent(GameEvent evt)
    {
        switch (evt.EventID)
        {
            case EVENT_DEFINE.EVENT_WINSDK_LOGIN:
                // The Windows client signed in: the login screen goes on as after any SDK login.
                if (null != LoginController.Instance())
                {
                    LoginController.Instance().OnSDKLogin();
                }
                break;
            case EVENT_DEFINE.EVENT_MIS_SYSTEMACCEPT:
                MissionManager.ShowMisAcptUI(evt.GetIntParam(0));
                break;
            case EVENT_DEFINE.EVENT_MIS_SYSTEMCOMMIT:
                MissionManager.ShowMisCommitUI(evt.GetIntParam(0));
                break;
            case EVENT_DEFINE.EVENT_MIS_AUTOUSEMISITEM:
                MissionManager.AutoUseMisItem(evt.GetIntParam(0));
                break;
            case EVENT_DEFINE.EVENT_MIS_NEWOPTIONTYPE:
                UIManager.ShowUI(UIInfo.ChooseOPtionType);
                break;
            case EVENT_DEFINE.EVENT_MIS_AUTOFIGHT:
                if (null != FunctionButtonController.Instance())
                {
                    FunctionButtonController.Instance().StartAutoFightForNewPersForMission();
                }
                break;
            default:
                LogModule.WarningLog("event without handler: " + evt.EventID);
                break;
        }
    }
}
