/*
 * Shows one recharge product. InitData reads the product row and builds the price text, then hides
 * every optional price and activity widget and turns back on only those that fit the product type
 * and the player's current double-recharge state. For normal products an activity double takes
 * precedence over a normal double, and the activity case starts a repeating countdown that
 * UpdateActiveTimeLabel writes. Clicks are passed to the owning RechargeWindow by GameObject name.
 */
using UnityEngine;
using Games.Table;

public class RechargeItem : MonoBehaviour
{
    public UISprite sprGoodIcon;                //商品icon
    public GameObject objAnyNumPriceDetail;     //任意金额价格组件
    public GameObject objNormalPriceDetail;     //固定金额价格组件
    public GameObject objYBIcon;
    public UILabel labelPrice;                  //价格label
    public UILabel labelGoodName;               //商品名称
    public GameObject objActivityTip;           //活动提示Root
    public UILabel labelActivityTop;            //活动行1
    public UILabel labelActivityBottom;         //活动行2(只有充值双倍有)
    public UISprite sprActivityBack;			//活动相关背景图片

    public GameObject objRechargeTipRoot;       //充值详细提示Root
    public GameObject objRechargeDoubleTip;     //充值双倍详细提示Root
    public UILabel labelRechargeDoubleTip;     //充值双倍详细提示
    public GameObject objRechargeNormalTip;     //非充值双倍详细提示Root
    public UILabel labelRechargeNormalTip;     //非充值双倍详细提示

    private RechargeWindow m_rechargeWindow;

    public void InitData(RechargeWindow rechargeWindow, int goodID)
    {
        // Stored before the table lookup, so clicks still reach the window even when the product
        // row is missing.
        m_rechargeWindow = rechargeWindow;
        Tab_Recharge configData = TableManager.GetRechargeByID(goodID, 0);
        if (null == configData)
        {
            return;
        }

        // The configured price is the default; selectable-amount products show 1 instead, and a
        // platform price found for the ProductID replaces the whole text with its currency flag
        // and value.
        string strPrice = configData.OverseasPrice;
        if (configData.ProductType == (int)RechargeData.PRODUCT_TYPE.RPT_ANYNUM_SELECT)
        {
            strPrice = 1.ToString();
        }

        labelPrice.text = StrDictionary.GetClientDictionaryString("#{5372}", strPrice);
        LoginData.UrgfRechargeInfo info;
        info = new LoginData.UrgfRechargeInfo();
        if (LoginData.GetUrgfRechargeInfoByProductID(configData.ProductID, ref info))
        {
            labelPrice.text = info.strMoneyFlag + info.strPriceValue;
        }
        labelGoodName.text = configData.ProductName;
        sprGoodIcon.spriteName = configData.ProductIconName;

        // Every optional widget is hidden and any running countdown cancelled first, so
        // re-initialising a reused item never keeps widgets or timers from the previous product.
        objAnyNumPriceDetail.SetActive(false);
        objNormalPriceDetail.SetActive(false);
        objRechargeDoubleTip.SetActive(false);
        objRechargeNormalTip.SetActive(false);
        objActivityTip.SetActive(false);
        objRechargeTipRoot.SetActive(false);
        CancelInvoke("UpdateActiveTimeLabel");

        if (configData.ProductType != (int)RechargeData.PRODUCT_TYPE.RPT_NORMAL)
        {
            // Non-normal products never show the currency icon.
            objYBIcon.gameObject.SetActive(false);
            if (configData.ProductType == (int)RechargeData.PRODUCT_TYPE.RPT_ANYNUM_SELECT)
            {
                objAnyNumPriceDetail.SetActive(true);
                // 如果今天还有充值双倍的机会啦
                if (GameManager.PlayerDataPool.Rechargedouble_Base_Anynum_LeftValue > 0)
                {
                    objActivityTip.SetActive(true);
                    sprActivityBack.spriteName = "22";
                    labelActivityTop.text = StrDictionary.GetDicByID(5584);
                    labelActivityBottom.text = string.Empty;

                    objRechargeTipRoot.SetActive(true);
                    objRechargeNormalTip.SetActive(true);
                    // The tip shows the remaining double value for selectable-amount recharges.
                    labelRechargeNormalTip.text = StrDictionary.GetClientDictionaryString("#{5541}", GameManager.PlayerDataPool.Rechargedouble_Base_Anynum_LeftValue);
                }
            }
            else
            {
                // 如果是成长计划，并且是活动期间，而且在角色等级不超过升阶等级显示角色升级两倍的提示
                if (configData.ProductType == (int)RechargeData.PRODUCT_TYPE.RPT_TIMES_LEAD &&
                    GameManager.PlayerDataPool.mPayActData != null &&
                    ObjManager.MainPlayer != null &&
                    ObjManager.MainPlayer.Level <= GameManager.PlayerDataPool.mPayActData.growUpFullLevel)
                {
                    // Reached only for the growth-plan type while activity data exists and the
                    // main player's level does not exceed growUpFullLevel; the normal price widget
                    // below is shown either way.
                    objActivityTip.SetActive(true);

                    objRechargeTipRoot.SetActive(true);
                    objRechargeDoubleTip.SetActive(true);
                    labelActivityTop.text = StrDictionary.GetDicByID(5827);
                    labelActivityBottom.text = StrDictionary.GetDicByID(5828);
                    labelRechargeDoubleTip.text = StrDictionary.GetDicByID(5805);
                }
                objNormalPriceDetail.SetActive(true);
            }
        }
        else
        {
            objNormalPriceDetail.SetActive(true);
            // 先处理活动双倍,再处理普通活动双倍
            if (RechargeData.GetActivityDoubleTimes(configData.Price) > 0)
            {
                // Both double checks use the configured Price; when both counts are positive, only
                // this activity branch runs.
                objActivityTip.SetActive(true);
                sprActivityBack.spriteName = "28";
                labelActivityTop.text = StrDictionary.GetDicByID(5585);
                labelActivityBottom.text = StrDictionary.GetClientDictionaryString("#{5534}", RechargeData.GetActivityDoubleTimes(configData.Price));

                objRechargeTipRoot.SetActive(true);
                objRechargeNormalTip.SetActive(true);

                // Called once directly so the countdown text is correct at once; InvokeRepeating
                // then refreshes it every 10 seconds until CancelInvoke runs on the next InitData.
                UpdateActiveTimeLabel();

                InvokeRepeating("UpdateActiveTimeLabel", 0, 10);
            }
            else if (RechargeData.GetNormalDoubleTimes(configData.Price) > 0)
            {
                objActivityTip.SetActive(true);
                sprActivityBack.spriteName = "22";
                labelActivityTop.text = StrDictionary.GetDicByID(5584);
                labelActivityBottom.text = StrDictionary.GetClientDictionaryString("#{5534}", RechargeData.GetNormalDoubleTimes(configData.Price));

                objRechargeTipRoot.SetActive(true);
                objRechargeDoubleTip.SetActive(true);
                // The double tip reuses the product name as its text.
                labelRechargeDoubleTip.text = configData.ProductName;
            }
        }
    }

    public void OnItemClick()
    {
        if (null != m_rechargeWindow)
        {
            // The window identifies the chosen product by this GameObject's name, so renaming the
            // object changes what the window receives.
            m_rechargeWindow.OnClickRechargeItem(gameObject.name);
        }
    }

    void UpdateActiveTimeLabel()
    {
        // Computes the days, hours and minutes left until the double-recharge activity ends;
        // without a positive end value the end equals the current server time, so the label shows
        // zero.
        System.DateTime curTime = Utils.GetServerDateTime();
        System.DateTime endTime = curTime;
        if (GameManager.PlayerDataPool.Rechargedouble_Activity_End > 0)
        {
            // The stored end value is shifted six decimal places left, and 235959 fills the low
            // digits before GetNumeralDateTime turns it into a DateTime.
            endTime = Utils.GetNumeralDateTime(GameManager.PlayerDataPool.Rechargedouble_Activity_End * 1000000L + 235959L);
        }

        System.TimeSpan timeSpan = endTime - curTime;

        int days = 0;
        int hours = 0;
        int minutes = 0;
        // Once the end has passed the span is negative, and all three parts stay 0 rather than
        // showing negative values.
        if (timeSpan.TotalMinutes > 0)
        {
            days = timeSpan.Days;
            hours = timeSpan.Hours;
            minutes = timeSpan.Minutes;
        }

        labelRechargeNormalTip.text = StrDictionary.GetClientDictionaryString("#{5586}", days, hours, minutes);
    }
}
