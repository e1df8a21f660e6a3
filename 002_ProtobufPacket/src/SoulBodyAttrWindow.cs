/*
 * Lists a soul body's positive combat attributes. It walks attribute indices 0 to 28 and skips any
 * index outside GlobeVar.CombatAttrDic and any value at or below zero. Each kept attribute is
 * written as "name +value" into the next label. The leftover labels are hidden, the scroll is
 * reset and the window is shown.
 */
using UnityEngine;
using Games.GlobeDefine;

public class SoulBodyAttrWindow : MonoBehaviour 
{
    public UIScrollView m_AttrScroll;
    public UILabel[] m_AttrLabel;

    public void Show(SoulBody soulbody)
    {
        if (soulbody == null)
        {
            return;
        }

        int i = 0;
        // Labels fill in order, so if only indices 2 and 5 have values, labels 0 and 1 are used.
        // The loop stops early once the labels run out.
        for (int j = 0; j < 29 && i < m_AttrLabel.Length; ++j)
        {
            if (j >= GlobeVar.CombatAttrDic.Length)
            {
                continue;
            }

            int iAttrValue = soulbody.GetCombatAttrValue(j);
            if (iAttrValue <= 0)
            {
                continue;
            }

            string strAttrName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[j]);

            m_AttrLabel[i].gameObject.SetActive(true);
            m_AttrLabel[i].text = string.Format("{0} +{1}", strAttrName, iAttrValue);
            ++i;
        }

        // Hiding and blanking the rest clears text left over from an earlier, longer list.
        for (int j = i; j < m_AttrLabel.Length; ++j)
        {
            m_AttrLabel[j].gameObject.SetActive(false);
            m_AttrLabel[j].text = string.Empty;
        }

        m_AttrScroll.ResetPosition();
       
        gameObject.SetActive(true);
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }
}
