/*
 * One treasure entry in the list. SetData blanks every widget and then fills it from a
 * TreasureInfo, including the item icon and count, tag, name, a date-and-turn code, price,
 * purchase progress and a sold-out overlay. The controller reuses these widgets across refreshes,
 * so CleanUp keeps earlier values from leaking in. A click forwards the item to
 * TreasureController, which decides whether to open the buy menu.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;

public class TreasureItem : MonoBehaviour
{
    public UILabel m_Name;              // 名称.
    public UILabel m_Id;                // 编号.
    public UISprite m_PriceSpr;         // 价格图标.
    public UILabel m_Price;             // 价格.
    public UILabel m_CurTimes;          // 当前购买数量.
    public UISprite m_TimesSpr;         // 当前购买进度条.

    public KnapsackItem m_Item;         // 物品信息.
    public UISprite m_TagSpr;           // 标签.
    public GameObject m_Over;

    private TreasureData.TreasureInfo m_Data;
    public TreasureData.TreasureInfo Data
    {
        get { return m_Data; }
    }

    /// <summary>
    /// Instantiates the prefab under the grid and fills it; returns null when an input is missing
    /// or the instance has no TreasureItem component.
    /// </summary>
    public static TreasureItem CreateItem(GameObject grid, GameObject resItem, string name, TreasureData.TreasureInfo data)
    {
        if (resItem == null || grid == null)
        {
            return null;
        }

        GameObject obj = AssetManager.InstantiateObjToParent(resItem, grid.transform, name);
        if (null != obj)
        {
            TreasureItem script = obj.GetComponent<TreasureItem>();
            if (null != script)
            {
                script.SetData(data);
            }

            return script;
        }

        return null;
    }

    /// <summary>
    /// Every widget goes back to empty and the overlay is hidden, so a reused slot shows nothing
    /// stale.
    /// </summary>
    private void CleanUp()
    {
        if(m_Name)
        {
            m_Name.text = string.Empty;
        }

        if(m_Id)
        {
            m_Id.text = string.Empty;
        }

        if(m_PriceSpr)
        {
            m_PriceSpr.spriteName = string.Empty;
        }

        if(m_Price)
        {
            m_Price.text = string.Empty;
        }

        if(m_CurTimes)
        {
            m_CurTimes.text = string.Empty;
        }

        if (m_TagSpr)
        {
            m_TagSpr.spriteName = string.Empty;
        }

        if(m_Item)
        {
            m_Item.Init_Empty(null);
        }

        if (m_Over)
        {
            m_Over.SetActive(false);
        }
    }

    public void SetData(TreasureData.TreasureInfo data)
    {
        CleanUp();
        // Data is stored before the table lookup, so a click still sees it even when the item row
        // is missing and the widgets stay blank.
        m_Data = data;

        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(data.itemId, 0);
        if (null == tabItem)
        {
            return;
        }

        if (m_Item)
        {
            Item item = new Item();
            item.DataID = data.itemId;
            item.Bind = true;
            // The item count from the data is shown as the label on the icon.
            m_Item.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, data.itemCount.ToString());
        }

        if (m_TagSpr)
        {
            m_TagSpr.spriteName = TreasureData.GetTagSprName(data.tag);
        }

        if (m_Name)
        {
            m_Name.text = tabItem.Name;
        }

        // The turn is padded to three digits, so turn 7 appears as 007 after the date and a
        // hyphen.
        string strDate = String.Format("{0}-{1:D3}", data.date, data.turn);
        if (m_Id)
        {
            m_Id.text = StrDictionary.GetClientDictionaryString("#{7589}", strDate);
        }

        if (m_PriceSpr)
        {
            m_PriceSpr.spriteName = TreasureData.GetMoneySprName(data.moneyType);
        }

        if (m_Price)
        {
            // Shows moneyCount divided by 10 with integer division, so 255 shows as 25.
            // TreasureMenu.GetCostNum uses the same division, so the listed price matches the unit
            // cost.
            m_Price.text = (data.moneyCount / 10).ToString();
        }

        if (m_CurTimes)
        {
            m_CurTimes.text = StrDictionary.GetClientDictionaryString("#{7590}", data.curTimes, data.totalTimes);
        }

        if (m_TimesSpr)
        {
            // A total of zero or less shows a full bar instead of dividing by zero.
            if (data.totalTimes <= 0)
            {
                m_TimesSpr.fillAmount = 1.0f;
            }
            else
            {
                // For example, 3 bought of 12 fills the bar to 0.25.
                m_TimesSpr.fillAmount = (float)data.curTimes / (float)data.totalTimes;
            }
        }

        if (m_Over)
        {
            // Any nonzero status shows the overlay. ClickTreasureItem only opens the menu for
            // status 0, so covered items cannot be bought.
            if (data.status != 0)
            {
                m_Over.SetActive(true);
            }
        }
    }

    public void OnClickTreasureItem()
    {
        if(TreasureController.Instance() != null)
        {
            TreasureController.Instance().ClickTreasureItem(this);
        }
    }
}
