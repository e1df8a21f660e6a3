namespace Games.Table
{
    /// <summary>
    /// Codes used in the item tables' columns (not a table of its own).
    /// </summary>
    public class Tab_ItemDef
    {
        /// <summary>
        /// The MONEYTYPE column of a bag recipe (QianKunDaiFormula): what the MONEY column is paid in,
        /// numbered as CURRENCY_TYPE (silver coin 0, gold coin 1).
        /// </summary>
        public enum BagMoneyType
        {
            MoneyTypeCoin = 0,
            MoneyTypeBGold = 1,
        }
    }
}
