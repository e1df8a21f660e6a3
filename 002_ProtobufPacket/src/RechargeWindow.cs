/*
 * Shows the player's bound and unbound currency and a list of purchasable recharge products, and
 * starts platform payments for them. Enabling the window clears the grid, resets the open flag and
 * sends a request packet. The list is built only after SetRechargeOpen sets that flag, and it is
 * rebuilt on every money change. A click parses the item's name back into a recharge id, stores it
 * in m_curRechargeID, applies per-product purchase checks and then calls BeginRecharge, which
 * creates an order and hands it to the platform. A successful payment call sets a one-second
 * operation lock that FixedUpdate counts down and that blocks further clicks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Games.GlobeDefine;
using Games.Table;


/// <summary>
/// class RechargeWindow.
/// Desc: 充值界面.
/// </summary>
public class RechargeWindow : MonoBehaviour
{
    // 充值列表项.
    public GameObject objRechargeItem;

    //充值Tip
    public GameObject ObjBtnRechargeTip;

    // 面板上展示项物k的Grid.
    public UIGrid gridProduct;

    // 绑定元宝、元宝显示.
    public UILabel labelBindYB;
    public UILabel labelYB;

    // 充值项Scrollview.
    public UIScrollView scrollView;

    // 操作锁.
    float m_opLockTimer = 0f;

	/// <summary>
	/// Gate for ResignRechargeItems: it is false from OnEnable until SetRechargeOpen, so
	/// money-change events arriving before then do not build the list.
	/// </summary>
	bool m_bOpenRecharge = false;

    /// <summary>
    /// Id of the last clicked recharge row that passed parsing and table lookup; it is -1 until
    /// then, and BeginRecharge and BeginPCReacharge return early while it is negative.
    /// </summary>
    private int m_curRechargeID = -1;

    // 初始化.
    static RechargeWindow m_instance = null;
    /// <summary>
    /// Returns the enabled instance; m_instance is set in OnEnable and cleared in OnDisable, so
    /// this is null while the window is hidden.
    /// </summary>
    public static RechargeWindow Instance()
    {
        return m_instance;
    }
    /// <summary>
    /// 窗口灰集初始化
    /// </summary>
    void Awake()
    {
        ObjBtnRechargeTip.SetActive(false);
    }

    void OnEnable()
    {
        m_instance = this;

        // Subscribed here and removed in OnDisable, so money changes refresh labels and the list
        // only while the window is active.
        PlayerData.delegateMoneyChanged += OnMoneyChange;

        labelBindYB.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();
        labelYB.text = GameManager.PlayerDataPool.GetMoney_YuanBao().ToString();

        // 清空面板上的包装物品项.
        Utils.CleanGrid(gridProduct.gameObject);
		m_bOpenRecharge = false;

		CG_REQ_SHOWRECHARGE_PAK packet = new CG_REQ_SHOWRECHARGE_PAK();
		packet.SendPacket();
    }
       
    void OnDisable()
    {
        m_instance = null;
        // 取消充值更新消息.
        PlayerData.delegateMoneyChanged -= OnMoneyChange;
    }

    /// <summary>
    /// 逻辑帧.
    /// </summary>
    void FixedUpdate()
    {
        // 操作锁计时递减.
        if (m_opLockTimer > 0)
        {
            // Counts down by the fixed step; for example, with a 0.02 s step the 1-second lock set
            // after a payment clears after about 50 steps.
            m_opLockTimer -= Time.fixedDeltaTime;
        }
    }

	public void SetRechargeOpen()
	{
		// The flag must be set first, since ResignRechargeItems returns at once while it is false.
		m_bOpenRecharge = true;
		ResignRechargeItems();
	}

    /// <summary>
    /// 显示充值项.
    /// </summary>
    public void ResignRechargeItems()
    {
		if(!m_bOpenRecharge)
			return;

		// 清空面板上的包装物品项.
		Utils.CleanGrid(gridProduct.gameObject);

        // Each table key maps to a list of rows, and only the first row of each list is used. It
        // is skipped unless its Group equals the platform's recharge group, its Id is not in the
        // login ignore list, and CheckProductCanShow allows it.
        foreach (KeyValuePair<int, List<Tab_Recharge>> item in TableManager.GetRecharge())
        {
            Tab_Recharge rechargeTable = item.Value[0];
            if (rechargeTable.Group != PlatformHelper.GetRechargeGroup())
                continue;

            // 判断是否忽略指定的充值项.
            if (LoginData.listRechargeIgnore.Contains(rechargeTable.Id))   
                continue;

            // 判断是否可加入展示列表.
            if (!CheckProductCanShow(rechargeTable))
                continue;

            // 实例化物品实例.			
			GameObject productObj = AssetManager.InstantiateObjToParent(objRechargeItem, gridProduct.transform, rechargeTable.Id.ToString());
            // The instance is named with the row Id as a string, the same form OnClickRechargeItem
            // parses back to an int. A failed instantiation or a prefab without RechargeItem is
            // skipped silently.
            if (productObj == null)
                continue;

            RechargeItem producrItemView = productObj.GetComponent<RechargeItem>();
            if (producrItemView == null)
                continue;

            producrItemView.InitData(this, rechargeTable.Id);
        }

        // Resets the scroll view and asks the grid to lay out the newly added children.
        scrollView.ResetPosition();
        gridProduct.repositionNow = true;
    }

    /// <summary>
    /// Decides visibility for four one-time product types; any other type, including
    /// PRODUCT_TYPE_ANY, is shown. All four are hidden when mPayActData is null. For the month,
    /// grow-up and forever types, a product is shown when its config switch is off, or when the
    /// switch is on and the matching purchased flag is false; for example, month accrual with
    /// m_bOpenPAMonthAccrual on and monthAccrual true gives false. The samsara type also needs its
    /// _Show switch on and a main player at level 145 or above, and the level check is skipped when
    /// there is no main player.
    /// </summary>
    private bool CheckProductCanShow(Tab_Recharge tabData)
    {
        if (tabData == null)
        {
            return false;
        }
        // 判断是月卡 终生月卡 增值类型
        if (tabData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_MONTHACCRUAL)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return false;
            }

            if (!GlobeVar._GameConfig.m_bOpenPAMonthAccrual)
            {
                return true;
            }
            else
            {
                if (!GameManager.PlayerDataPool.mPayActData.monthAccrual)
                {
                    return true;
                }
            }

            return false;
        }
        else if (tabData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_GROUPUP)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return false;
            }

            if (!GlobeVar._GameConfig.m_bOpenPAGrowUp)
            {
                return true;
            }
            else
            {
                if (GameManager.PlayerDataPool.mPayActData.growUp)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        else if (tabData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_FOREVERACCRUAL)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return false;
            }

            if (!GlobeVar._GameConfig.m_bOpenPAForeverAccrual)
            {
                return true;
            }
            else
            {
                if (GameManager.PlayerDataPool.mPayActData.foreverAccrual)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        //转生成长
        else if (tabData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_SAMSARAGROUPUP)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return false;
            }

            if (!GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp_Show)
            {
                return false;
            }

            //用于策略主角n级之后才看的到,也可以是创角色后配置的等级直接看不到
            if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 145)
            {
                return false;
            }

            //刷新策略如果没配置,显示(这种可以一直都不刷,达到常驻主界面)
            if (!GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp)
            {
                return true;
            }
            else
            {
                //刷新策略如果配置,那么已经成长了,表诉是真的成长了,成长了就不显示了,没成长就显示
                if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        return true;
    }

    // 响应功能被点击.
    public void OnClickRechargeItem(string itemName)
    {
        // While the post-payment lock is running, clicks show notice 3713 instead of proceeding.
        if (m_opLockTimer > 0)
        {
            Utils.CentreNotice(3713, false);
            return;
        }
        int rechargeID = -1;

        // A name that is not an integer, or is negative, is ignored without feedback.
        if (!int.TryParse(itemName, out rechargeID) || rechargeID < 0)
            return;

        Tab_Recharge rechargeData = TableManager.GetRechargeByID(rechargeID, 0);
        if (rechargeData == null)
            return;
        // The id is stored before the type checks, so a click that is later refused still leaves
        // it as the current id.
        m_curRechargeID = rechargeID;
        //用户要开始制定消费价格,海外暂时没有制定
        if (rechargeData.ProductType == (int)ProductType.PRODUCT_TYPE_ANY)
        {
            //海外版本暂时写死充值价格
            if (GlobeVar.IsOverseasType())
            {
                // On overseas builds an any-amount product gets the fixed price 1, passed to
                // BeginRecharge through OnInputAnyNum; elsewhere the numeric keyboard is opened
                // with 1 and the table Price, and it calls OnInputAnyNum with the entered value.
                OnInputAnyNum(1);
                return;
            }
            NumericKeyboardWindow.ShowGameNumKeyBoard(OnInputAnyNum, 1, rechargeData.Price);
            return;
        }

        //如果开启了充值刷新策略,
        //并且处于开启状态,
        //那么并且刷新策略配置开启了,,购买后立刻生效,在下次获的数据之前,
        //无法再次购买,修改策略购买成功了立刻置否,下次服务器回发服务器状态才算真的刷新了.
        //终身会员
        if (rechargeData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_FOREVERACCRUAL)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return;
            }

            // A one-time product is refused when the player's purchased flag and the matching
            // config switch are both true, or when mPayActData is null. Only the month card shows
            // a notice (5704); the others return silently.
            if (GameManager.PlayerDataPool.mPayActData.foreverAccrual && GlobeVar._GameConfig.m_bOpenPAForeverAccrual)
            {
                return;
            }
        }
        //月卡
        else if (rechargeData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_MONTHACCRUAL)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return;
            }

            if (GameManager.PlayerDataPool.mPayActData.monthAccrual && GlobeVar._GameConfig.m_bOpenPAMonthAccrual)
            {
                Utils.CentreNotice(5704);
                return;
            }
        }
        //成长礼包
        else if (rechargeData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_GROUPUP)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return;
            }

            if (GameManager.PlayerDataPool.mPayActData.growUp && GlobeVar._GameConfig.m_bOpenPAGrowUp)
            {
                return;
            }
        }
        //转生成长礼包
        else if (rechargeData.ProductType == (int)ProductType.PRODUCT_TYPE_PA_SAMSARAGROUPUP)
        {
            if (GameManager.PlayerDataPool.mPayActData == null)
            {
                return;
            }

            if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp && GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp)
            {
                return;
            }
        }

        // Fixed-price products pass -1 as the price; only the any-amount path passes a player
        // value.
        BeginRecharge(-1);
    }

    public void OnClickToGoFirstCharge()
    {
        if (GlobeVar._GameConfig.m_bOpenShouChongWindow)
        {
            UIManager.ShowUI(UIInfo.Charge);
        }
    }

    /// <summary>
    /// Builds an order string from m_curRechargeID and price with RechargeData.CreateOrder, stops
    /// if it is null or empty, and hands it to PlatformHelper.MakePay. OK starts the one-second
    /// click lock; any other result is shown as a notice formatted with the numeric result code.
    /// </summary>
    private void BeginRecharge(int price = -1)
    {
        if (m_curRechargeID < 0)
            return;

        string orderID = RechargeData.CreateOrder(m_curRechargeID, price);
        if (string.IsNullOrEmpty(orderID))
            return;

        PlatformHelper.PayResult ret = PlatformHelper.MakePay(orderID);
        if (ret == PlatformHelper.PayResult.OK)
        {
            m_opLockTimer = 1;
        }
        else
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{5374}", (int)ret));
        }
    }

    /// <summary>
    /// Keyboard callback and overseas shortcut: the value becomes the order price.
    /// </summary>
    void OnInputAnyNum(int value)
    {
        BeginRecharge(value);
    }

    /// <summary>
    /// Refreshes both currency labels and rebuilds the product list; the rebuild does nothing until
    /// SetRechargeOpen has run.
    /// </summary>
    void OnMoneyChange()
    {
        labelBindYB.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();
        labelYB.text = GameManager.PlayerDataPool.GetMoney_YuanBao().ToString();
        ResignRechargeItems();
    }

    public void OnClickChongZhiTip()
    {
        UIManager.ShowUI(UIInfo.ChongZhiTip);
    }

    /// <summary>
    /// Variant that builds the order from the caller's order id, sign info, recharge id and price.
    /// It still requires a prior item click (m_curRechargeID not negative), but it orders the
    /// passed rechargeID. The order string is written to the file log before the result is checked,
    /// and the result is handled as in BeginRecharge.
    /// </summary>
    public void BeginPCReacharge(string orderID, string signInfo, int rechargeID, int price)
    {
        if (m_curRechargeID < 0)
            return;

        string strBuff = RechargeData.CreateOrder(rechargeID, orderID, signInfo, price);
        if (string.IsNullOrEmpty(strBuff))
            return;

        PlatformHelper.PayResult payResult = PlatformHelper.MakePay(strBuff);
        LogModule.FileLog(strBuff);
        if (payResult == PlatformHelper.PayResult.OK)
        {
            m_opLockTimer = 1;
        }
        else
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{5374}", (int)payResult));
        }
    }

}
