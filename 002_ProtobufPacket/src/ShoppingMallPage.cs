/// <summary>
/// Pages of the shopping mall as OpenShoppingMall takes them (the tab index of the mall).
/// </summary>
public static class ShoppingMallPage
{
    public const int Recharge = (int)ShoppingMallController.ShoppingMallTabType.Tab_Charge;
}
