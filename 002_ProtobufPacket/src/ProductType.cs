/// <summary>
/// Kinds of recharge products as the recharge table numbers them (the order of
/// RechargeData.ProductType): plain, monthly pack, growth fund, lasting pack, any amount, samsara
/// growth fund.
/// </summary>
public enum ProductType
{
	PRODUCT_TYPE_NORMAL = 0,
	PRODUCT_TYPE_PA_MONTHACCRUAL = 1,
	PRODUCT_TYPE_PA_GROUPUP = 2,
	PRODUCT_TYPE_PA_FOREVERACCRUAL = 3,
	PRODUCT_TYPE_ANY = 4,
	PRODUCT_TYPE_PA_SAMSARAGROUPUP = 5,
}
