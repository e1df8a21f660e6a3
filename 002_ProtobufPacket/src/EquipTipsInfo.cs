/*
 * Fills the basic equipment info labels: quality, profession and level requirement, combat value
 * with its arrow, trade status and remaining time. Init writes the plain texts first and then
 * prefixes the level and profession labels with a red colour code when the main player does not
 * meet them, so that prefixing has to follow ShowLevelRequire.
 */
using UnityEngine;

public class EquipTipsInfo : MonoBehaviour
{
    public UILabel m_EquipPro = null;			// 装备 门派
    public UILabel m_EquipLevel = null;		    // 装备 等级
    public UILabel m_EquipCombatValue = null;		// 装备 战力
    public UILabel m_EquipTradable = null;	    // 装备 绑定与可摆摊
    public UISprite m_EquipUpArrow = null;	// 装备战力 战力向上箭头
    public UILabel m_ItemLeftTime = null;
    public UILabel m_EquipQulity = null;        //装备品质：

    public void Init(Games.Item.Item item)
    {
        m_EquipQulity.text = item.GetEquipQualityStr();
        m_EquipPro.text = item.GetProfessionRequireStr();      //门派
        ShowLevelRequire(item);                                 //等级
        m_EquipCombatValue.text = item.GetCombatValue().ToString();
        ShowTraable(item);
        item.SetCombatValueArrow(m_EquipUpArrow);
        ShowLeftIime(item);
        
        if (ObjManager.MainPlayer != null)
        {
            // The [cb2626] prefix is NGUI colour markup that tints the existing text; a profession
            // requirement of -1 is never flagged.
            if (ObjManager.MainPlayer.Level < item.GetMinLevelRequire())
            {
                m_EquipLevel.text = "[cb2626]" + m_EquipLevel.text;
            }
            if (item.GetProfessionRequire() != -1 && item.GetProfessionRequire() != ObjManager.MainPlayer.Profession)
            {
                m_EquipPro.text = "[cb2626]" + m_EquipPro.text;
            }
        }
    }

    private void ShowLevelRequire(Games.Item.Item equip )
    {
        // Utils.CalcSamsara splits the required level into samsara and level2. Level2 is the
        // number shown, with a different text when samsara is non-zero. Talismans instead show
        // their own level, with 0 or less shown as 1.
        int level = equip.GetMinLevelRequire();
        int samsara = 0;
        int level2 = 0;
        Utils.CalcSamsara(level, ref samsara, ref level2);
        if (equip.IsTalisman())
        {
            m_EquipLevel.text = StrDictionary.GetClientDictionaryString("#{161}",equip.TalismanAttr.TalismanLevel <= 0 ? 1 : equip.TalismanAttr.TalismanLevel);
            return;
        }
        if (0 == samsara)
        {
            m_EquipLevel.text = StrDictionary.GetClientDictionaryString("#{161}", level2);
        }
        else
        {
            m_EquipLevel.text = StrDictionary.GetClientDictionaryString("#{987}", level2);
        }
    }

    private void ShowTraable(Games.Item.Item equip)
    {
       // Bound takes precedence over stall-able; an invalid item leaves the old text in place.
       if (equip != null && equip.IsValid())
       {
           if (equip.Bind)
           {
               m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{227}");
           }
           else if(equip.IsCanInStall())
           {
               m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{162}");
           }
           else
           {
               m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{163}");
           }
       }
    }

    private void ShowLeftIime(Games.Item.Item item)
    {
        if (item != null && item.IsValid())
        {
            // Time-limited items show their remaining life. Otherwise, an unbound, stall-able item
            // with no-trade time left shows that countdown, and anything else hides the label; an
            // invalid item leaves the label as it was.
            if (item.IsTimeLimitItem())         //时限物品
            {
                m_ItemLeftTime.text = item.GetLeftTimeStr();
                m_ItemLeftTime.gameObject.SetActive(true);
            }
            else if (item.GetLeftNoTradeTime() > 0 && !item.Bind && item.IsCanInStall())       //非绑定 可摆摊
            {
                m_ItemLeftTime.text = StrDictionary.GetClientDictionaryString("#{5741}", item.GetLeftNoTradeTimeStr());
                m_ItemLeftTime.gameObject.SetActive(true);
            }
            else
            {
                m_ItemLeftTime.gameObject.SetActive(false);
            }
        }
        
    }
}
