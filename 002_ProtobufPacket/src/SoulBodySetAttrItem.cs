/*
 * Shows one set-bonus row as requirement text and "attribute+value" text, greyed out when the
 * bonus is not active. It lets the player look one tier ahead. Init displays the given tier,
 * stores it with its active flag, and shows the next button only when a next tier exists.
 * OnNextClick shows the next tier, always greyed, and swaps which button is visible. OnPreClick
 * redisplays the stored tier with its stored flag.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SoulBodySetAttrItem : MonoBehaviour
{
    public UILabel  m_SetReqLabel;      //要求标签
    public UILabel  m_SetValueLabel;    //属性值标签
    public GameObject m_NextBtn;
    public GameObject m_PreBtn;

    /// <summary>
    /// This holds the tier passed to Init. Next and previous both work from it, so viewing never
    /// moves more than one step.
    /// </summary>
    Tab_SoulBodySetAttr m_TabSetAttr = null;      //套装属性表
    bool m_bActive = false;                         //此项是否激活

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(Tab_SoulBodySetAttr tSetAttr, bool bActive)
    {
        if (tSetAttr == null)
            return;

        if (tSetAttr.AttrType < 0 || tSetAttr.AttrType >= GlobeVar.CombatAttrDic.Length)
            return;

        // Init validates the row before storing it. An invalid row returns early and keeps the
        // previously stored tier and flag.
        UpdateTextInfo(tSetAttr, bActive);

        if (SoulBodyTool.GetNextSoulBodySetAttr(tSetAttr) != null)
        {
            if (m_NextBtn != null)
                m_NextBtn.SetActive(true);
        }
        else
        {
            if (m_NextBtn != null)
                m_NextBtn.SetActive(false);
        }

        if (m_PreBtn != null)
            m_PreBtn.SetActive(false);

        m_TabSetAttr = tSetAttr;
        m_bActive = bActive;
    }

    /// <summary>
    /// 更新文本
    /// </summary>
    private void UpdateTextInfo(Tab_SoulBodySetAttr tSetAttr, bool bActive)
    {
        if (tSetAttr == null)
            return;

        if (tSetAttr.AttrType < 0 || tSetAttr.AttrType >= GlobeVar.CombatAttrDic.Length)
            return;

        //要求
        string setReqString = StrDictionary.GetClientDictionaryString("#{8505}", tSetAttr.Num, tSetAttr.Level);

        //属性
        string setValueString = string.Format("{0}+{1}", StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[tSetAttr.AttrType]), tSetAttr.AttrValue);

        if (bActive)
        {
            m_SetReqLabel.text   = setReqString;
            m_SetValueLabel.text = setValueString;
        }
        else
        {
            // An inactive tier has both strings wrapped in the same colour tag.
            m_SetReqLabel.text = string.Format("[c][7B7B7B]{0}[/c]", setReqString);
            m_SetValueLabel.text = string.Format("[c][7B7B7B]{0}[/c]", setValueString);
        }
    }

    public void OnNextClick()
    {
        if (m_TabSetAttr == null)
            return;

        // The next tier is always looked up from the stored row, so calling this again shows the
        // same tier. Only the button swap limits it to one step.
        Tab_SoulBodySetAttr tNextSetAttr = SoulBodyTool.GetNextSoulBodySetAttr(m_TabSetAttr);
        if (tNextSetAttr == null)
            return;

        //更新
        UpdateTextInfo(tNextSetAttr, false);

        //下一个
        if (m_NextBtn != null)
            m_NextBtn.SetActive(false);

        //上一个
        if (m_PreBtn != null)
            m_PreBtn.SetActive(true);
    }

    /// <summary>
    /// This restores exactly what Init displayed, including its active or greyed look.
    /// </summary>
    public void OnPreClick()
    {
        if (m_TabSetAttr == null)
            return;

        //更新
        UpdateTextInfo(m_TabSetAttr, m_bActive);

        //下一个
        if (m_NextBtn != null)
            m_NextBtn.SetActive(true);

        //上一个
        if (m_PreBtn != null)
            m_PreBtn.SetActive(false);
    }
}
