/*
 * A button handler that starts fishing on the main player and closes the fishing start window,
 * doing nothing without a main player.
 */
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// 钓鱼教学
/// </summary>
public class FishingStart : MonoBehaviour
{
    public void StartFish()
    {
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.StartFishing();
            UIManager.CloseUI(UIInfo.FishingStart);
        }
    }
}
