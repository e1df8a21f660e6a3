/*
 * Fills the training panel for one spirit from SpiritsData.spiritsMap: one label per trained
 * attribute, then one per bond whose SpiritsTrainLove row exists. Each list is cut to the labels
 * there are, and the unused labels are hidden.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Spirit training panel of the spirit detail window: the attributes and bonds the spirit has
/// gained by training, one label each.
/// </summary>
public class SpiritsTrainWindow : MonoBehaviour
{
    public UILabel[] m_AttrLabels;
    public UILabel[] m_LoveLabels;

    public void ShowTrainSpirits(int nSpiritsID)
    {
        gameObject.SetActive(true);
        SpiritsInfo info;
        // An unknown id leaves info null, so both loops are skipped and every label ends up
        // hidden.
        SpiritsData.spiritsMap.TryGetValue(nSpiritsID, out info);

        int nAttr = 0;
        if (null != info)
        {
            foreach (SpiritsTrainAttr attr in info.additionAttrList)
            {
                if (nAttr >= m_AttrLabels.Length)
                {
                    break;
                }
                m_AttrLabels[nAttr].text = GlobeVar.GetCombatAttrNameByType(attr.attrType) + " +" + attr.attrValue;
                m_AttrLabels[nAttr].gameObject.SetActive(true);
                nAttr++;
            }
        }
        // Hides the labels past the last one filled, so a spirit with fewer entries shows none of
        // the previous spirit's text.
        for (int i = nAttr; i < m_AttrLabels.Length; i++)
        {
            m_AttrLabels[i].gameObject.SetActive(false);
        }

        int nLove = 0;
        if (null != info)
        {
            foreach (SpiritsTrainLove love in info.additionLoveList)
            {
                Tab_SpiritsTrainLove trainLove = TableManager.GetSpiritsTrainLoveByID(love.loveID, 0);
                if (null == trainLove || nLove >= m_LoveLabels.Length)
                {
                    continue;
                }
                // Desc is a format string given two arguments: the attribute name and the trained
                // value.
                m_LoveLabels[nLove].text = string.Format(trainLove.Desc, GlobeVar.GetCombatAttrNameByType(trainLove.AttrType), love.attrValue);
                m_LoveLabels[nLove].gameObject.SetActive(true);
                nLove++;
            }
        }
        for (int i = nLove; i < m_LoveLabels.Length; i++)
        {
            m_LoveLabels[i].gameObject.SetActive(false);
        }
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
