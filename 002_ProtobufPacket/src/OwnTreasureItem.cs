/*
 * Displays one row in a list of the player's treasure entries. CreateItem instantiates a prefab
 * under a grid and passes a TreasureData.MyTreasureData record to SetData. SetData first clears
 * the widgets and then fills them from that record. Every widget is null-checked, so a prefab can
 * leave any of them unassigned. Clicking a row forwards it to TreasureController.
 */
using Games.Table;
using UnityEngine;

public class OwnTreasureItem : MonoBehaviour
{
    public UILabel m_Name;
    public UILabel m_Id;
    public UISprite m_PriceSpr;
    public UILabel m_Price;
    public UILabel m_CurTimes;
    public UISprite m_TimesSpr;
    public KnapsackItem m_Item;
    public UILabel m_MyTimes;
    public UILabel m_Status;
    public UISprite m_TagSpr;

    TreasureData.MyTreasureData m_Data;

    public TreasureData.MyTreasureData Data
    {
        get
        {
            return m_Data;
        }
    }

    /// <summary>
    /// Returns null when the prefab or grid is missing or instantiation fails. If the new object
    /// has no OwnTreasureItem component, it stays under the grid and null is returned.
    /// </summary>
    public static OwnTreasureItem CreateItem(GameObject grid, GameObject resItem, string name, TreasureData.MyTreasureData data)
    {
        if (resItem == null ||  grid == null)
        {
            return null;
        }

        GameObject itemObj = AssetManager.InstantiateObjToParent(resItem, grid.transform, name);        
        if ( null != itemObj )
        {
            OwnTreasureItem item = itemObj.GetComponent<OwnTreasureItem>();
            if ( null != item )
            {                
                item.SetData(data);
            }
            return item;
        }

        return null;
    }

    /// <summary>
    /// Blanks the widgets so that a row whose item id is missing from the table shows nothing left
    /// over from earlier data.
    /// </summary>
    void CleanUp()
    {
        if (m_Name)
        {
            m_Name.text = string.Empty;
        }

        if (m_Id)
        {
            m_Id.text = string.Empty;
        }
        
        if (m_PriceSpr)
        {
            m_PriceSpr.spriteName = string.Empty;
        }

        if (m_Price)
        {
            m_Price.text = string.Empty;
        }

        if (m_CurTimes)
        {
            m_CurTimes.text = string.Empty;
        }
				
        if (m_Item)
        {
            m_Item.Init_Empty(null);
        }

        if( m_TagSpr )
        {
            m_TagSpr.spriteName = string.Empty;
        }
    }
 
    public void SetData(TreasureData.MyTreasureData data)
    {
        CleanUp();
        // The record is stored before the table lookup, so Data returns it even when the item id
        // is unknown and the row stays blank.
        m_Data = data;
        Tab_CommonItem item = TableManager.GetCommonItemByID(data.itemId, 0);
        if (item == null)
        {
            return;
        }
        
        if (m_Item)
        {
            Games.Item.Item realItem = new Games.Item.Item();
            realItem.DataID = data.itemId;
            // A temporary bound item is built only so the knapsack slot can draw it. The record's
            // count is passed as display text.
            realItem.Bind = true;
            m_Item.Init_Item(realItem, KnapsackItem.ClickOpenInfoTips, true, data.itemCount.ToString(), false, false, false);
        }

        if (m_Name)
        {
            m_Name.text = item.Name;
        }

        // Joins the date and the turn, zero-padding the turn to three digits; for example, date 5
        // and turn 7 give "5-007".
        string idStr = string.Format("{0}-{1:D3}", data.date, data.turn);
        if (m_Id)
        {
            m_Id.text = StrDictionary.GetClientDictionaryString("#{7589}", idStr);
        }

        if (m_MyTimes)
        {
            m_MyTimes.text = StrDictionary.GetClientDictionaryString("#{7595}", data.myTimes);
        }

        if (m_PriceSpr)
        {
            m_PriceSpr.spriteName = TreasureData.GetMoneySprName(data.moneyType);
        }

        if (m_Price)
        {
            // Integer division by 10, so a moneyCount of 1234 shows 123.
            m_Price.text = (data.moneyCount / 10).ToString();
        }

        if (m_CurTimes)
        {
            m_CurTimes.text = StrDictionary.GetClientDictionaryString("#{7590}", data.curTimes, data.totalTimes);
        }

        if (m_TimesSpr)
        {
            // A zero or negative total shows a full bar instead of dividing by zero. Otherwise the
            // float cast avoids integer division; for example, 3 of 12 gives 0.25 rather than 0.
            if (data.totalTimes <= 0)
            {
                m_TimesSpr.fillAmount = 1.0f;
            }
            else
            {
                m_TimesSpr.fillAmount = (float)data.curTimes / data.totalTimes;
            }
            
        }

        if (m_Status)
        {
            m_Status.text = TreasureData.GetStatusStr(data.status);
        }

        if (m_TagSpr)
        {
            m_TagSpr.spriteName = TreasureData.GetTagSprName(data.tag);
        }
    }

    /// <summary>
    /// Does nothing when no TreasureController instance exists.
    /// </summary>
    public void OnClickOwnTreasureItem()
    {
        if (TreasureController.Instance() != null)
        {
            TreasureController.Instance().ClickOwnTreasureItem(this);
        }
    }
}
