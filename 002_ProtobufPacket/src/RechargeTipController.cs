/*
 * Closes the recharge tip window when its close button is clicked.
 */
using UnityEngine;

public class RechargeTipController : MonoBehaviour
{
    /// <summary>
    /// 关提示
    /// </summary>
    public void OnClickCloseWindow()
    {
        UIManager.CloseUI(UIInfo.ChongZhiTip);
    }
}
