/*
 * Fills one attribute row of a SoulBody panel from the attribute at a given index. A locked row
 * shows an unlock hint based on the main player's level, and an active row shows its level and its
 * main and assist attribute names through GlobeVar.CombatAttrDic. Clicks report the stored index
 * to the SoulBodyController singleton, and UpdateChoose toggles the selection picture that Init
 * hides.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SoulBodyAttrItem : MonoBehaviour
{
    public GameObject m_LockObject;
    public GameObject m_AttrObject;
    public UILabel m_LevelLabel;
    public UILabel m_MainTypeLabel;
    public UILabel m_AssistTypeLabel;
    public UILabel m_UnlockLabel;
    public GameObject m_ChoosePic;

    /// <summary>
    /// Stays -1 until an Init call passes all its checks; OnItemClick sends it as is.
    /// </summary>
    private int m_AttrIndex = -1;
    public int AttrIndex
    {
        get
        {
            return m_AttrIndex;
        }
    }

    /// <summary>
    /// Any early return leaves the widgets and m_AttrIndex from the previous call.
    /// </summary>
    public void Init(SoulBody soulbody, int nAttrIndex)
    {
        Tab_SoulBody table_soulbody = TableManager.GetSoulBodyByID(soulbody.Id, 0);
        if (table_soulbody == null)
        {
            return;
        }

        if (nAttrIndex < 0 || nAttrIndex >= soulbody.Attrs.Length)
        {
            return;
        }

        SoulBodyAttr attr = soulbody.Attrs[nAttrIndex];
        if (attr == null)
        {
            return;
        }

        if (!attr.IsActive)
        {
            m_LockObject.SetActive(true);
            m_AttrObject.SetActive(false);
            m_LevelLabel.text = string.Empty;
            m_MainTypeLabel.text = string.Empty;
            m_AssistTypeLabel.text = string.Empty;

            // The unlock row is looked up by attribute index. A player at or above its NeedLevel
            // gets one hint, anyone below or with no main player gets a hint formatted with that
            // level, and a missing row clears the label.
            Tab_SoulBodyActiveAttr table_activeattr = TableManager.GetSoulBodyActiveAttrByID(nAttrIndex, 0);
            if (table_activeattr != null && ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= table_activeattr.NeedLevel)
            {
                m_UnlockLabel.text = StrDictionary.GetClientDictionaryString("#{8510}");
            }
            else
            {
                m_UnlockLabel.text = table_activeattr != null ? StrDictionary.GetClientDictionaryString("#{8704}", table_activeattr.NeedLevel) : string.Empty;
            }
        }
        else
        {
            // The level row is only checked for existence; if it is missing, the method returns
            // before any widget changes.
            Tab_SoulBodyAttrLevel table_soulbodyattrlevel = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            if (table_soulbodyattrlevel == null)
            {
                return;
            }

            m_LockObject.SetActive(false);
            m_AttrObject.SetActive(true);

            m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8508}", attr.Level);

            // An attribute type outside the dictionary range leaves the label's previous text in
            // place.
            if (0 <= table_soulbody.GetMainAttrTypebyIndex(nAttrIndex) &&
                table_soulbody.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                m_MainTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[table_soulbody.GetMainAttrTypebyIndex(nAttrIndex)]);
            }

            if (0 <= attr.AssistAttrType &&
                attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
            {
                m_AssistTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attr.AssistAttrType]);
            }
            m_UnlockLabel.text = string.Empty;
        }

        m_ChoosePic.SetActive(false);

        m_AttrIndex = nAttrIndex;
    }

    public void OnItemClick()
    {
        if (SoulBodyController.Instance() != null)
        {
            SoulBodyController.Instance().HandleAttrItemClick(m_AttrIndex);
        }
    }

    public void UpdateChoose(bool bChoose)
    {
        m_ChoosePic.SetActive(bChoose);
    }
}
