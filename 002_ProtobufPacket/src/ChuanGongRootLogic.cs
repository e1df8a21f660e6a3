using UnityEngine;

/// <summary>
/// Root of the experience-sharing (传功) window; its order board is ChuanGongMissionView.
/// </summary>
public class ChuanGongRootLogic : MonoBehaviour
{
    public static void ShowChuanGongUI()
    {
        UIManager.ShowUI(UIInfo.ChuanGongRoot);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ChuanGongRoot);
    }
}
