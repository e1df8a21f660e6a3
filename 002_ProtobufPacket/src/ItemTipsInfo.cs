/*
 * Fills the requirement part of the item tooltip: profession, level requirement, tradability and
 * remaining time. It then tints the level or profession text red when the main player does not
 * meet it. ItemTipsController.ShowTooltips calls Init for each item it shows.
 */
using Games.Item;
using Games.Table;
using UnityEngine;

public class ItemTipsInfo : MonoBehaviour
{
    public UILabel m_EquipPro;

    public UILabel m_EquipLevel;

    public UILabel m_EquipTradable;

    public UILabel m_ItemLeftTime;

    public void Init(Item item) 
    {
        m_EquipPro.text = item.GetProfessionRequireStr();
        ShowLevelRequire(item);
        ShowTraable(item);
        ShowLeftIime(item);

        // The red colour prefix is added after the helper methods have written their text, so it
        // wraps the final string. If there is no main player, nothing is tinted.
        if (ObjManager.MainPlayer != null)
        {
			if (ObjManager.MainPlayer.Level < item.GetMinLevelRequire())
			{
				m_EquipLevel.text = "[cb2626]" + m_EquipLevel.text;
			}
			// A profession requirement of -1 is never tinted, whatever the player's profession.
			if (item.GetProfessionRequire() != -1 && item.GetProfessionRequire() != ObjManager.MainPlayer.Profession)
			{
				m_EquipPro.text = "[cb2626]" + m_EquipPro.text;
			}
        }

    }

    private void ShowLevelRequire(Item item)
    {
        int nLevel = item.GetMinLevelRequire();
        int nSamIndex = 0;
        int nLevelRemainder = 0;
        // CalcSamsara splits the level into an index and a remainder. Only the remainder is
        // displayed, and a nonzero index selects a different dictionary string.
        Utils.CalcSamsara(nLevel, ref nSamIndex, ref nLevelRemainder);

        if (0 == nSamIndex)
        {
            m_EquipLevel.text = StrDictionary.GetClientDictionaryString("#{161}", nLevelRemainder);
        }
        else
        {
            m_EquipLevel.text = StrDictionary.GetClientDictionaryString("#{987}", nLevelRemainder);
        }
    }

    private void ShowTraable(Item equip)
    {
        // For a null or invalid item the label is left as it is, so it still shows the text for
        // the previous item.
        if (null != equip && equip.IsValid())
        {
            if (equip.Bind) //如果绑定则显示绑定
            {
                m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{227}");
            }
            else if(equip.IsCanInStall()) //如果不是绑定而且可交易则显示摆摊出售
            {
                m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{162}");
            }
            else  //则显示不可交易
            {
                m_EquipTradable.text = StrDictionary.GetClientDictionaryString("#{163}");
            }
        }
    }

    private void ShowLeftIime(Item item)
    {
        if (null != item && item.IsValid())
        {
            // The time-limit text takes precedence. The no-trade countdown is shown only for
            // unbound items that can go on a stall and still have time left.
            if (item.IsTimeLimitItem())
            {
                m_ItemLeftTime.text = item.GetLeftTimeStr();
                m_ItemLeftTime.gameObject.SetActive(true);
            }
            else if (item.GetLeftNoTradeTime() > 0 && !item.Bind && item.IsCanInStall())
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
