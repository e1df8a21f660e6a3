using Games.Table;

namespace Games.Item
{
    /// <summary>
    /// Times of an item measured against the server clock (GameManager.ServerAnsiTime).
    /// </summary>
    public partial class Item
    {
        /// <summary>Seconds left before a time-limited item disappears; 0 when it has expired or never does.</summary>
        public int GetLeftTime()
        {
            Tab_CommonItem tab = CommonItem;
            if (null == tab || tab.ExistTime <= 0)
            {
                return 0;
            }
            int left = CreateTime + tab.ExistTime - GameManager.ServerAnsiTime;
            return left > 0 ? left : 0;
        }

        /// <summary>Seconds left before the item can be traded again; 0 when it can be traded now.</summary>
        public int GetLeftNoTradeTime()
        {
            int left = CanTradeTime - GameManager.ServerAnsiTime;
            return left > 0 ? left : 0;
        }

        /// <summary>Time left before a time-limited item disappears, in words.</summary>
        public string GetLeftTimeStr()
        {
            return ItemTool.GetItemLeftNoTradeTimeStr(GetLeftTime());
        }

        /// <summary>Time left before the item can be traded again, in words.</summary>
        public string GetLeftNoTradeTimeStr()
        {
            return ItemTool.GetItemLeftNoTradeTimeStr(GetLeftNoTradeTime());
        }
    }
}
