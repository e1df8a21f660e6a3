/*
 * Serves as one button in the target-level list: Init stores a level and the owning window, and a
 * click sends that level back to the window.
 */
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

public class GemSlotLevelupItem : MonoBehaviour
{
    public UILabel m_LevelLabel;

    private GemSlotLevelupWindow m_LevelUpWindow;
    /// <summary>
    /// Stays -1 if Init returned early; in that case the window is also unset, so a click does
    /// nothing.
    /// </summary>
    int m_DataId = -1;

    public void Init(int dataid, GemSlotLevelupWindow levelup)
    {
        if (levelup == null)
        {
            return;
        }

        Tab_GemSlotConsume tabConsume = TableManager.GetGemSlotConsumeByID(dataid, 0);
        if(tabConsume == null)
        {
            return;
        }
        // Highest level is the consume table's row count minus one; for example, 11 rows allow
        // levels 0 to 10.
        int maxLevel = TableManager.GetGemSlotConsume().Count - 1;
        m_LevelLabel.text = GemData.GetLevelNameByLevel(tabConsume.Id, maxLevel);

        m_LevelUpWindow = levelup;
        m_DataId = dataid;          // 目标等级
    }

    public void OnItemClick()
    {
        if (m_LevelUpWindow != null)
        {
            m_LevelUpWindow.HandleGemSlotLevelItemClick(m_DataId);
        }
    }
}
