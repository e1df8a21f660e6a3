/*
 * Shows a psychic level label and reports clicks on it, with its data id, to the
 * PsychicLevelUpWindow given in Init.
 */
using UnityEngine;
using Games.Table;

public class PsychicLevelItem : MonoBehaviour
{
    public UILabel m_LevelLabel;                //心法等级显示
    private PsychicLevelUpWindow m_LevelUpWindow;       //心法培养界面
    private int m_DataId = -1;

    public void Init(int dataid, PsychicLevelUpWindow levelup)
    {
        if (levelup == null)
        {
            return;
        }

        Tab_PsychicAttr tmpAttr = TableManager.GetPsychicAttrByID(dataid, 0);
        if (tmpAttr == null)
        {
            return;
        }

        // The level is filled into a client dictionary format string.
        m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{6815}", tmpAttr.Level);
        m_LevelUpWindow = levelup;
        m_DataId = dataid;
    }

    public void OnItemClick()
    {
        // The window reference is set only when Init succeeds, so before that a click does
        // nothing.
        if (m_LevelUpWindow != null)
        {
            (m_LevelUpWindow as PsychicLevelUpWindow).HandlePsychicLevelItemClick(m_DataId);
        }
    }
}
