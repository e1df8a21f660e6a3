using Games.GlobeDefine;
using Games.Table;

namespace Games.Item
{
    /// <summary>
    /// One item in a pack slot, as the server last sent it. A slot with no item has DataID -1; the
    /// data id keys the common item table, which gives the name, class and look.
    /// </summary>
    public partial class Item
    {
        public const int PERFUSION_ATTR_COUNT = 4;
        public const int RAND_ATTR_COUNT = 6;

        public Item()
        {
            CleanUp();
        }

        public int DataID { get; set; }
        public ulong Guid { get; set; }
        public int StackCount { get; set; }
        public bool Bind { get; set; }
        public int RefineLevel { get; set; }
        /// <summary>Server time (ansi seconds) the item was made.</summary>
        public int CreateTime { get; set; }
        /// <summary>Server time (ansi seconds) from which the item can be traded again.</summary>
        public int CanTradeTime { get; set; }
        public string MakerName { get; set; }
        public PerfusionAttr[] PFAttr { get; set; }
        public ItemRandAttr[] RandAttr { get; set; }
        /// <summary>Highest refine level the item ever had (a moon box can bring it back).</summary>
        public int HistoryMaxRefineLevel { get; set; }
        public int PolishLevel { get; set; }
        public ItemTalismanAttr TalismanAttr { get; set; }
        /// <summary>Marks shown on an item offered at a stall.</summary>
        public bool IsTreasureInStall { get; set; }
        public bool IsValuableInStall { get; set; }

        /// <summary>
        /// Empties the slot: no data id, no guid, nothing stacked.
        /// </summary>
        public void CleanUp()
        {
            DataID = -1;
            Guid = ulong.MaxValue;
            StackCount = 0;
            Bind = false;
            RefineLevel = 0;
            CreateTime = 0;
            CanTradeTime = 0;
            MakerName = string.Empty;
            PFAttr = new PerfusionAttr[PERFUSION_ATTR_COUNT];
            ClearPerfusionAttr();
            RandAttr = new ItemRandAttr[RAND_ATTR_COUNT];
            ClearRandAttr();
            HistoryMaxRefineLevel = 0;
            PolishLevel = 0;
            TalismanAttr = new ItemTalismanAttr();
            IsTreasureInStall = false;
            IsValuableInStall = false;
        }

        public void ClearPerfusionAttr()
        {
            for (int i = 0; i < PFAttr.Length; i++)
            {
                PFAttr[i] = new PerfusionAttr();
                PFAttr[i].AttrId = -1;
            }
        }

        public void ClearRandAttr()
        {
            for (int i = 0; i < RandAttr.Length; i++)
            {
                RandAttr[i] = new ItemRandAttr();
            }
        }

        /// <summary>
        /// Copies every field of another item; the attribute arrays are copied, not shared.
        /// </summary>
        public void CopyFrom(Item item)
        {
            if (null == item)
            {
                return;
            }
            DataID = item.DataID;
            Guid = item.Guid;
            StackCount = item.StackCount;
            Bind = item.Bind;
            RefineLevel = item.RefineLevel;
            CreateTime = item.CreateTime;
            CanTradeTime = item.CanTradeTime;
            MakerName = item.MakerName;
            PFAttr = new PerfusionAttr[item.PFAttr.Length];
            for (int i = 0; i < PFAttr.Length; i++)
            {
                PFAttr[i] = new PerfusionAttr();
                PFAttr[i].AttrId = item.PFAttr[i].AttrId;
                PFAttr[i].CurLevel = item.PFAttr[i].CurLevel;
            }
            RandAttr = new ItemRandAttr[item.RandAttr.Length];
            for (int i = 0; i < RandAttr.Length; i++)
            {
                RandAttr[i] = new ItemRandAttr();
                RandAttr[i].AttrId = item.RandAttr[i].AttrId;
                RandAttr[i].AttrVal = item.RandAttr[i].AttrVal;
            }
            HistoryMaxRefineLevel = item.HistoryMaxRefineLevel;
            PolishLevel = item.PolishLevel;
            TalismanAttr = new ItemTalismanAttr();
            TalismanAttr.CopyFrom(item.TalismanAttr);
            IsTreasureInStall = item.IsTreasureInStall;
            IsValuableInStall = item.IsValuableInStall;
        }

        public bool IsValid()
        {
            return DataID >= 0;
        }

        Tab_CommonItem CommonItem
        {
            get { return DataID >= 0 ? TableManager.GetCommonItemByID(DataID, 0) : null; }
        }

        public string GetName()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.Name : string.Empty;
        }

        public string GetDesc()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.Tips : string.Empty;
        }

        /// <summary>Item class (ITEM_CLASS), -1 when the data id is not in the table.</summary>
        public int GetClass()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.ClassID : -1;
        }

        public int GetQuality()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.Quality : -1;
        }

        /// <summary>Quality frame sprite for the item's colour.</summary>
        public string GetColorStr()
        {
            Tab_CommonItem tab = CommonItem;
            return ItemColorStr.GetColorSprite(null != tab ? tab.Color : 0);
        }

        /// <summary>Sell price of the whole stack.</summary>
        public int GetPrice()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.SellPrice * StackCount : 0;
        }

        public bool CanSell()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.SellPrice > 0;
        }

        public bool IsEquipMent()
        {
            return GetClass() == (int)ItemDefine.ItemType.ITEM_TYPE_EQUIP;
        }

        /// <summary>An item with an existence time disappears once that many seconds have passed since it was made.</summary>
        public bool IsTimeLimitItem()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.ExistTime > 0;
        }
    }
}
