using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Spirits paired activity page of the welfare window. The activity is shown while the config
/// opens it, server time is inside its start and end, and the player has the level it needs; its
/// red dot stays until the player has opened the page during this run of the activity.
/// </summary>
public class SpiritsPairedActivityController : MonoBehaviour
{
    private const string ViewedKey = "SpiritsPairedActivityViewed";

    void OnEnable()
    {
        // Remembers which run (by its start time) was seen.
        PlayerPrefs.SetString(ViewedKey, GlobeVar._GameConfig.m_SpiritsPairedActivityStartTime.ToString());
        if (null != FuLiRootController.Instance())
        {
            FuLiRootController.Instance().UpdataSpiritsPairedActivityRedDot();
        }
    }

    public static bool IsShowSpiritsPairedActivity()
    {
        if (!GlobeVar._GameConfig.m_bIsOpenSpiritsPairedActivity || null == ObjManager.MainPlayer)
        {
            return false;
        }
        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_SpiritsPairedActivityLevelLimit)
        {
            return false;
        }
        System.DateTime now = Utils.GetServerDateTime();
        return Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_SpiritsPairedActivityStartTime) <= now
            && now <= Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_SpiritsPairedActivityEndTime);
    }

    public static bool IsShowTreasureRedDot()
    {
        if (!IsShowSpiritsPairedActivity())
        {
            return false;
        }
        return PlayerPrefs.GetString(ViewedKey, string.Empty) != GlobeVar._GameConfig.m_SpiritsPairedActivityStartTime.ToString();
    }
}
