using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
/// Psychic (skill manual) tips panel: icon, name, level, colour and the main attributes of one
/// psychic, given either as the player's psychic or as a bare table id.
/// </summary>
public class PsychicTips : MonoBehaviour
{
    public enum ShowType
    {
        Info,       // information only
    }

    public UISprite m_Icon;
    public UISprite m_ColorSprite;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_MaxHPLabel;
    public UILabel m_AttackLabel;
    public UILabel m_DefenseLabel;

    public void Show(Games.Psychic.Psychic psychic, ShowType type)
    {
        if (null == psychic || !psychic.IsValid())
        {
            return;
        }
        Show(psychic.DataId);
    }

    /// <summary>
    /// An id without a table row shows nothing.
    /// </summary>
    public void Show(int nDataId)
    {
        Tab_PsychicAttr tabAttr = TableManager.GetPsychicAttrByID(nDataId, 0);
        if (null == tabAttr)
        {
            return;
        }
        Item.SetIcon(m_Icon, tabAttr.Atlas, tabAttr.Icon);
        m_ColorSprite.spriteName = PsychicTool.GetPsychicColorStr(tabAttr.Color);
        m_NameLabel.text = tabAttr.Name;
        m_LevelLabel.text = tabAttr.Level.ToString();
        m_MaxHPLabel.text = tabAttr.MaxHP.ToString();
        m_AttackLabel.text = tabAttr.Attack.ToString();
        m_DefenseLabel.text = tabAttr.Defense.ToString();
        gameObject.SetActive(true);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
