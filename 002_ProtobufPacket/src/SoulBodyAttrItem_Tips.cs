/*
 * Fills a compact tooltip line for one SoulBody attribute slot. An inactive slot shows the lock
 * image and the same dictionary text in both value labels. An active slot shows its level and
 * "name+value" strings, where value is the level-table base plus the stored offset. Each early
 * return leaves the labels as an earlier call set them.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SoulBodyAttrItem_Tips : MonoBehaviour
{
    public GameObject   m_LockPic;          //精研未激活标志
    public UILabel      m_LevelLabel;       //精研等级标签
    public UILabel      m_MainAttrLabel;    //主属性值标签
    public UILabel      m_AssistAttrLabel;  //随机属性值标签

    /// <summary>
    /// 更新属性
    /// </summary>
    /// <param name="soulbody">精研魂魄对象</param>
    /// <param name="nAttrIndex">更新的第几个属性</param>
    public void Init(SoulBody soulbody, int nAttrIndex)
    {
        //魂魄图鉴信息
        Tab_SoulBody soulbodyTable = TableManager.GetSoulBodyByID(soulbody.Id, 0);
        // A missing table row, an out-of-range index or a null attribute leaves the tooltip
        // unchanged.
        if (soulbodyTable == null)
            return;

        //确定第几个属性
        if (nAttrIndex < 0 || nAttrIndex >= soulbody.Attrs.Length)
            return;

        //精研魂魄属性
        SoulBodyAttr attr = soulbody.Attrs[nAttrIndex];
        if (attr == null)
            return;

        //如果未激活
        if (!attr.IsActive)
        {
            //未激活显示
            m_LockPic.SetActive(true);
            m_LevelLabel.text   = string.Empty;
            // Both value labels get the same placeholder text while the slot is inactive.
            m_MainAttrLabel.text = StrDictionary.GetClientDictionaryString("#{8510}");
            m_AssistAttrLabel.text = StrDictionary.GetClientDictionaryString("#{8510}");
        }
        else
        {
            //精研级别表
            Tab_SoulBodyAttrLevel attrlevel = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            // A missing level row returns after nothing has been changed, so the lock image and
            // labels keep their previous state.
            if (attrlevel == null)
                return;

            //激活属性
            m_LockPic.SetActive(false);
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8508}", attr.Level);

            //主属性（如果有效）
            if (0 <= soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) && soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                string mainTypeName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex)]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex));
                // The result reads, for example, "Name+115" for a base of 100 and an offset of 15.
                // If the main type is out of range, this label keeps its earlier text.
                m_MainAttrLabel.text = string.Format("{0}+{1}", mainTypeName, nLevelAttr + attr.MainAttrValue);
            }

            //随机属性（如果有效）
            if (0 <= attr.AssistAttrType && attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                string assistTypeName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attr.AssistAttrType]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, attr.AssistAttrType);
                // The assist line uses the item's own assist type for both the name and the base
                // value.
                m_AssistAttrLabel.text = string.Format("{0}+{1}", assistTypeName, nLevelAttr + attr.AssistAttrValue);
            }
        }
    }
}
