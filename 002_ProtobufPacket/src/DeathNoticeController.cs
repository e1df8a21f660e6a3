using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Death notice window (UIInfo.DeathNoticeRoot): the player's recent kills and deaths from
/// KillInfoData, newest first. The player can ask for it to open by itself after his next death
/// (ShowAfterDeath, a one-shot flag cleared when it is shown).
/// </summary>
public class DeathNoticeController : MonoBehaviour
{
    private const int MaxShowCount = 10;

    public static bool ShowAfterDeath = false;

    public UILabel m_RecordLabel;
    public UIToggle m_ShowAfterDeathToggle;

    void OnEnable()
    {
        m_ShowAfterDeathToggle.value = ShowAfterDeath;
        UpdateRecord();
    }

    void UpdateRecord()
    {
        List<KillInfoData.KillInfo> records = new List<KillInfoData.KillInfo>();
        if (null != KillInfoData.KillInfoList)
        {
            records.AddRange(KillInfoData.KillInfoList);
        }
        records.Sort();
        string strRecord = string.Empty;
        for (int i = 0; i < records.Count && i < MaxShowCount; i++)
        {
            string strTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(records[i].KillTime).ToLocalTime().ToString("MM-dd HH:mm");
            // "-" marks a death, "+" a kill.
            strRecord += string.Format("{0} {1} {2}\n", strTime, records[i].IsBeKilled ? "-" : "+", records[i].TargetName);
        }
        m_RecordLabel.text = strRecord;
    }

    public void OnShowAfterDeathChange()
    {
        ShowAfterDeath = m_ShowAfterDeathToggle.value;
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.DeathNoticeRoot);
    }
}
