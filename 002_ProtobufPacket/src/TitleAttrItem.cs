/*
 * Writes one combat-attribute bonus line into a label, either as a flat value or as a percentage.
 */
using UnityEngine;
using Games.GlobeDefine;

public class TitleAttrItem : MonoBehaviour
{
    public UILabel m_AttrLabel;

    public void Init(Games.GlobeDefine.COMBATATTRTYPE type, int value)
    {
        m_AttrLabel.text = string.Format("{0} +{1}", Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType((int)type), value);
    }

    public void InitPer(Games.GlobeDefine.COMBATATTRTYPE type, float per)
    {
        // per is a fraction, so 0.05 is shown as "+5%" after the attribute name.
        m_AttrLabel.text = string.Format("{0} +{1}%", Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType((int)type), per * 100);
    }
}
