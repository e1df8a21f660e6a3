namespace Games.Charge
{
    /// <summary>
    /// What the player pays real money for; each value is the shopping mall tab that sells it
    /// (ShoppingMallController.OpenShoppingMall).
    /// </summary>
    public enum ChargeProductType
    {
        YuanBao2RMB = 2,    // 元宝充值: the recharge tab (ShoppingMallTabType.Tab_Charge)
    }
}
