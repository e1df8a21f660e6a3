/*
 * Drives the pet attribute-point panel: the player stages extra points on four attributes locally,
 * then sends them to the server in one packet. UpdateFellowData loads the selected fellow from
 * PetController and discards all staged counts, and UpdatePointData redraws the "base+staged"
 * labels after every change. Press handlers move one point at once and set a held flag;
 * Tick_Point, repeated every 0.1 s while the panel is enabled, keeps moving points for held
 * buttons at a rate that ChangeSpeed grows. Recommended plans, buying extra points and resetting
 * spent points each pass through a confirm box before a packet is sent.
 */
using UnityEngine;
using System;
using Games.GlobeDefine;
using Games.LogicObj;

public class PetWindow_Point : MonoBehaviour {
    #region 成长button
    public UILabel m_AvaliablePoint;//可分配点数
    public UILabel m_DouzhiPoint;//斗智点数
    public UILabel m_JiantiPoint;//坚体点数
    public UILabel m_ZhongxinPoint;//重心点数
    public UILabel m_LingdongPoint;//灵动点数

    public UILabel m_GrowthRate;//成长率

    public UILabel m_DouzhiAttr;//斗智攻度
    public UILabel m_JiantiAttr;//坚体体力
    public UILabel m_ZhongxinAttr;//重心敏捷
    public UILabel m_LingdongAttr;//灵动属性

    public KnapsackItem m_ResetItem;//洗点道具
    public UILabel m_ResetItemName;//道具名字
    public UILabel m_ResetItemNum;//道具数量

    /// <summary>
    /// Buy box, opened by OnClickBuyPoint and closed by either OnClickBuyPointOK or
    /// OnClickBuyPointCancel.
    /// </summary>
    public GameObject m_BuyPointBox;//重置界面
    public UILabel m_CurAvailabelPointLabel; //当前可购买重置次数
    public UILabel m_BuyPointNeedYbLabel;//购买消耗
    public UILabel m_BuyPointNumLabel;//购买数量

    public GameObject m_RecommondButtons;//洗点推荐按钮

    public UISprite m_DouzhiFlagSprite;//斗智图标
    public UISprite m_JiantiFlagSprite;//坚体图标
    public UISprite m_ZhongxinFlagSprite;//重心图标
    public UISprite m_LingdongFlagSprite;//灵动图标

    private Fellow m_CurFellow;//当前宠物
    /// <summary>
    /// Points still unassigned in this panel. Press and tick handlers move points between it and
    /// the four m_Add counters one for one, so their sum stays at the value loaded by
    /// UpdateFellowData; e.g. 20 loaded with 3 staged on Douzhi leaves 17 here.
    /// </summary>
    private int m_TotalAvailable = 0;//总可分配点数

    /// <summary>
    /// Staged points not yet sent; they are shown after the plus sign and copied into
    /// CG_ADD_POINT_FELLOW_PAK by OnClickApplyPoint.
    /// </summary>
    private int m_AddDouzhi = 0;//临时分配斗智点数
    private int m_AddJianti = 0;//临时分配坚体点数
    private int m_AddZhongxin = 0;//临时分配重心点数
    private int m_AddLingdong = 0;//临时分配灵动点数

    /// <summary>
    /// Points moved per tick for a held button; every release handler resets it to 1, and
    /// ChangeSpeed raises it.
    /// </summary>
    private int m_ChangeSpeed = 1;//加点速度变化
    /// <summary>
    /// ChangeSpeed only accelerates once m_PressCount exceeds this, i.e. from the sixth Tick_Point
    /// call since the last release, about 0.6 s at the 0.1 s repeat.
    /// </summary>
    private const int PressCountLimit = 5;//按钮按压达到5次，加点速度开始增加
    private const float ChangeAcce = 1.5f;//每次变化比值

    /// <summary>
    /// Held flags are set by the OnPress handlers and cleared by the OnRelease handlers, or by
    /// Tick_Point when nothing is left to move.
    /// </summary>
    private bool m_IsPressAddDouzhi = false;
    private bool m_IsPressAddJianti = false;
    private bool m_IsPressAddZhongxin = false;
    private bool m_IsPressAddLingdong = false;

    private bool m_IsPressDelDouzhi = false;
    private bool m_IsPressDelJianti = false;
    private bool m_IsPressDelZhongxin = false;
    private bool m_IsPressDelLingdong = false;

    /// <summary>
    /// Counts Tick_Point calls while a fellow is loaded, whether or not a button is held; only the
    /// release handlers zero it.
    /// </summary>
    private int m_PressCount = 0;

    /// <summary>
    /// Cap on the per-tick step as a fraction of the loaded available points: 200 points give
    /// m_MaxSpeed = ceil(10) = 10, and 37 give ceil(1.85) = 2.
    /// </summary>
    private float m_MaxSpeedScale = 0.05f;
    private int m_MaxSpeed = 0;//加点速度上限
    #endregion

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null before the component wakes
    /// or after it is destroyed.
    /// </summary>
    private static PetWindow_Point m_Instance = null;
    public static PetWindow_Point Instance()
    {
        return m_Instance;
    }
    void Awake()
    {
        m_Instance = this;
    }

    /// <summary>
    /// Refreshes before subscribing so the panel is current when shown, then stays current through
    /// the fellow-click and backpack delegates; Tick_Point starts at once and repeats every 0.1 s.
    /// </summary>
    void OnEnable()
    {
        UpdateFellowData();
        UpdateResetItem();
        PetController.delFellowClick += UpdateFellowData;
        PlayerData.delegateBackPackItemChanged += UpdateResetItem;
        InvokeRepeating("Tick_Point", 0.0f, 0.1f);
    }

    /// <summary>
    /// Removes exactly the handlers and the repeat added in OnEnable, so a hidden panel gets no
    /// callbacks; each re-enable adds them again.
    /// </summary>
    void OnDisable()
    {
        PetController.delFellowClick -= UpdateFellowData;
        PlayerData.delegateBackPackItemChanged -= UpdateResetItem;
        CancelInvoke("Tick_Point");
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Drops the staged points as well as the fellow, so any refresh discards whatever was not yet
    /// applied. m_MaxSpeed is left as it was.
    /// </summary>
    public void ClearData()
    {
        m_CurFellow = null;
        m_AddDouzhi = 0;
        m_AddJianti = 0;
        m_AddLingdong = 0;
        m_AddZhongxin = 0;
        m_TotalAvailable = 0;
    }

    public void UpdateFellowData()
    {
        // Clearing first means the panel shows no fellow when PetController is missing or has no
        // selection.
        ClearData();
        if (PetController.Instance() != null)
        {
            Fellow pet = PetController.Instance().m_CurSelectFellow;
            if (pet != null)
            {
                m_CurFellow = pet;
                m_TotalAvailable = pet.GetTotalAvailablePoint();
                m_MaxSpeed = Mathf.CeilToInt(m_TotalAvailable * m_MaxSpeedScale);
                m_DouzhiAttr.text = StrDictionary.GetClientDictionaryString("#{816}", pet.GetAttr_Douzhi());
                m_JiantiAttr.text = StrDictionary.GetClientDictionaryString("#{817}", pet.GetAttr_Jianti());
                m_ZhongxinAttr.text = StrDictionary.GetClientDictionaryString("#{818}", pet.GetAttr_Zhongxin());
                m_LingdongAttr.text = StrDictionary.GetClientDictionaryString("#{819}", pet.GetAttr_Lingdong());
                m_GrowthRate.text =  StrDictionary.GetClientDictionaryString("#{820}", pet.GrowthRate);

                // Main is tested before assist, so an attribute reporting both shows the main
                // sprite; the same pattern repeats for the other three attributes.
                if (pet.IsDouzhiMainAttr())//设置主属性
                {
                    m_DouzhiFlagSprite.spriteName = "zhu";
                    m_DouzhiFlagSprite.gameObject.SetActive(true);
                }
                else if (pet.IsDouzhiAssistAttr())//设置辅属性
                {
                    m_DouzhiFlagSprite.spriteName = "fu";
                    m_DouzhiFlagSprite.gameObject.SetActive(true);
                }
                else
                {
                    m_DouzhiFlagSprite.gameObject.SetActive(false);
                }

                if (pet.IsJiantiMainAttr())//设置主属性
                {
                    m_JiantiFlagSprite.spriteName = "zhu";
                    m_JiantiFlagSprite.gameObject.SetActive(true);
                }
                else if (pet.IsJiantiAssistAttr())//设置辅属性
                {
                    m_JiantiFlagSprite.spriteName = "fu";
                    m_JiantiFlagSprite.gameObject.SetActive(true);
                }
                else
                {
                    m_JiantiFlagSprite.gameObject.SetActive(false);
                }

                if (pet.IsZhongxinMainAttr())//设置主属性
                {
                    m_ZhongxinFlagSprite.spriteName = "zhu";
                    m_ZhongxinFlagSprite.gameObject.SetActive(true);
                }
                else if (pet.IsZhongxinAssistAttr())//设置辅属性
                {
                    m_ZhongxinFlagSprite.spriteName = "fu";
                    m_ZhongxinFlagSprite.gameObject.SetActive(true);
                }
                else
                {
                    m_ZhongxinFlagSprite.gameObject.SetActive(false);
                }

                if (pet.IsLingdongMainAttr())//设置主属性
                {
                    m_LingdongFlagSprite.spriteName = "zhu";
                    m_LingdongFlagSprite.gameObject.SetActive(true);
                }
                else if (pet.IsLingdongAssistAttr())//设置辅属性
                {
                    m_LingdongFlagSprite.spriteName = "fu";
                    m_LingdongFlagSprite.gameObject.SetActive(true);
                }
                else
                {
                    m_LingdongFlagSprite.gameObject.SetActive(false);
                }
            }
            else
            {
                // No selected fellow: blank the attribute texts and hide all flags. If
                // PetController itself is null, none of these widgets are touched here.
                m_DouzhiAttr.text = string.Empty;
                m_JiantiAttr.text = string.Empty;
                m_ZhongxinAttr.text = string.Empty;
                m_LingdongAttr.text = string.Empty;
                m_GrowthRate.text = string.Empty;
                m_DouzhiFlagSprite.gameObject.SetActive(false);
                m_JiantiFlagSprite.gameObject.SetActive(false);
                m_ZhongxinFlagSprite.gameObject.SetActive(false);
                m_LingdongFlagSprite.gameObject.SetActive(false);
            }
        }
        
        // Runs in every case, so the point labels are blanked when m_CurFellow stayed null.
        UpdatePointData();
    }

    /// <summary>
    /// Redraws the point labels as base plus staged, e.g. a fellow with 12 Douzhi and 3 staged
    /// shows "12+3". Each label passes Unity's object truth test first, so unassigned or destroyed
    /// labels are skipped.
    /// </summary>
    public void UpdatePointData()
    {
        if (m_CurFellow != null)
        {
            if (m_AvaliablePoint)
            {
                m_AvaliablePoint.text = StrDictionary.GetClientDictionaryString("#{3759}", m_TotalAvailable);
            }

            if (m_DouzhiPoint)
            {
                m_DouzhiPoint.text = string.Format("{0}+{1}", m_CurFellow.Point_Douzhi, m_AddDouzhi);
            }
            
            if (m_JiantiPoint)
            {
                m_JiantiPoint.text = string.Format("{0}+{1}", m_CurFellow.Point_Jianti, m_AddJianti);
            }

            if (m_ZhongxinPoint)
            {
                m_ZhongxinPoint.text = string.Format("{0}+{1}", m_CurFellow.Point_Zhongxin, m_AddZhongxin);
            }
                
            if (m_LingdongPoint)
            {
                m_LingdongPoint.text = string.Format("{0}+{1}", m_CurFellow.Point_Lingdong, m_AddLingdong);
            }
        }
        else
        {
            if (m_AvaliablePoint)
            {
                m_AvaliablePoint.text = string.Empty;
            }

            if (m_DouzhiPoint)
            {
                m_DouzhiPoint.text = string.Empty;
            }

            if (m_JiantiPoint)
            {
                m_JiantiPoint.text = string.Empty;
            }
            
            if (m_ZhongxinPoint)
            {
                m_ZhongxinPoint.text = string.Empty;
            }
                
            if (m_LingdongPoint)
            {
                m_LingdongPoint.text = string.Empty;
            }
        }
    }

    public void UpdateResetItem()
    {
        // A temporary item carrying only the reset item's DataID is enough to drive the slot icon
        // and the name lookup.
        Games.Item.Item item = new Games.Item.Item();
        item.DataID = GlobeVar.FELLOW_RESET_ITEM_ID;
        m_ResetItem.Init_Item(item, new KnapsackItem.Click(KnapsackItem.ClickOpenInfoTips), false, string.Empty, false, false, false);

        m_ResetItemName.text = item.GetName();
        // The backpack count and the constant 1 are both passed into string #{73}.
        int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_RESET_ITEM_ID);
        m_ResetItemNum.text = StrDictionary.GetClientDictionaryString("#{73}", num, 1);
    }

    /// <summary>
    /// Opens the buy box only when GetLeftPayPoint is positive, clearing the cost and count left
    /// over from a previous use; otherwise it picks one of two notices depending on whether
    /// PayPoint is already above zero.
    /// </summary>
    public void OnClickBuyPoint()
    {
        if (m_CurFellow != null)
        {
            int num = m_CurFellow.GetLeftPayPoint();
            if (num > 0)
            {
                m_CurAvailabelPointLabel.text = StrDictionary.GetClientDictionaryString("#{2901}", num);
                m_BuyPointNeedYbLabel.text = string.Empty;
                m_BuyPointNumLabel.text = string.Empty;
                m_BuyPointBox.gameObject.SetActive(true);
            }
            else if (m_CurFellow.PayPoint > 0)
            {
                Utils.CentreNotice("#{3963}", false);
            }
            else
            {
                Utils.CentreNotice("#{2886}", false);
            }
        }
    }

    public void OnClickBuyNum()
    {
        if (m_CurFellow != null)
        {
            int num = m_CurFellow.GetLeftPayPoint();
            // The keyboard range is 1 to the remaining purchasable count; the chosen value arrives
            // in OnBuyNumCommit.
            NumericKeyboardWindow.ShowGameNumKeyBoard(OnBuyNumCommit, 1, num, string.Empty);
        }
    }

    /// <summary>
    /// The price is 2 yuanbao per point in this panel: 3 points show 6 as the cost.
    /// OnClickBuyPointOK checks the balance with the same factor.
    /// </summary>
    public void OnBuyNumCommit(int num)
    {
        m_BuyNum = num;
        m_BuyPointNeedYbLabel.text = (m_BuyNum * 2).ToString();
        m_BuyPointNumLabel.text = m_BuyNum.ToString();
    }

    /// <summary>
    /// Pending purchase count; zero means nothing was chosen, and it goes back to zero whenever the
    /// box closes through OK or Cancel.
    /// </summary>
    private int m_BuyNum = 0;
    public void OnClickBuyPointOK()
    {
        // Checks run in order: a count was chosen, then there is enough yuanbao (otherwise a box
        // offers the shopping mall), then a fellow is loaded; only then is the packet sent and the
        // box closed.
        if (m_BuyNum <= 0)
        {
            Utils.CentreNotice(2888);
            return;
        }

        if (GameManager.PlayerDataPool.GetMoney_YuanBao() < m_BuyNum*2)
        {
            MessageBoxController.OpenOKCancelBox(3683,
                -1,
                () =>
                {
                    ShoppingMallController.OpenShoppingMall(2);
                },
                null
                );
            return;
        }

        if (m_CurFellow == null)
        {
            return;
        }
        // The packet carries the count and the fellow's guid; the cost itself is not sent.
        CG_BUY_POINT_FELLOW_PAK packet = new CG_BUY_POINT_FELLOW_PAK();
        packet.data.buypoint = m_BuyNum;
        packet.data.fellowguid = m_CurFellow.Guid;
        packet.SendPacket();

        m_BuyPointBox.gameObject.SetActive(false);
        m_BuyNum = 0;
    }

    public void OnClickBuyPointCancel()
    {
        m_BuyPointBox.gameObject.SetActive(false);
        m_BuyNum = 0;
    }

    public void OnClickCloseRecommond()
    {
        m_RecommondButtons.SetActive(false);
    }

    public void OnClickOpenRecommond()
    {
        m_RecommondButtons.SetActive(true);
    }

    /// <summary>
    /// Uses plan A of the astrology row for the fellow's Astrology value; a null row leaves the
    /// click with no effect. Both plan buttons refuse with a notice when nothing is left to assign.
    /// </summary>
    public void OnClickExtremeAdd()//极度专注加点按钮回调
    {
        if (m_TotalAvailable <= 0)
        {
            Utils.CentreNotice(5767);
            return;
        }

        if (m_CurFellow != null)
        {
            Games.Table.Tab_FellowAstrology fellowAstrology = Games.Table.TableManager.GetFellowAstrologyByID(m_CurFellow.Astrology, 0);
            if (fellowAstrology != null)
            {
                RecommondAddPoint(fellowAstrology.PlanAMainPoint, fellowAstrology.PlanAAssistPoint);
            }
        }
    }

    /// <summary>
    /// Same as OnClickExtremeAdd, but with plan B's main and assist weights.
    /// </summary>
    public void OnClickBalanceAdd()//均衡分配加点按钮回调
    {
        if (m_TotalAvailable <= 0)
        {
            Utils.CentreNotice(5767);
            return;
        }

        if (m_CurFellow != null)
        {
            Games.Table.Tab_FellowAstrology fellowAstrology = Games.Table.TableManager.GetFellowAstrologyByID(m_CurFellow.Astrology, 0);
            if (fellowAstrology != null)
            {
                RecommondAddPoint(fellowAstrology.PlanBMainPoint, fellowAstrology.PlanBAssistPoint);
            }
        }
    }

    /// <summary>
    /// Splits all remaining points by the main:assist weights and asks for confirmation. Whole
    /// multiples are split in proportion and the remainder goes to main, e.g. 23 points with
    /// weights 3 and 1: r = 5, m = 3, main 5*3+3 = 18, assist 5*1 = 5, total 23. A total weight
    /// that is not positive returns without a box, which avoids dividing by zero.
    /// </summary>
    public void RecommondAddPoint(int mainPoint, int assistPoint)
    {
        if (m_CurFellow == null)
        {
            return;
        }
        int totalPoint = mainPoint + assistPoint;
        if (totalPoint <= 0)
        {
            return;
        }

        //需要增加的主属性和辅属性
        int r = m_TotalAvailable / totalPoint;//倍数
        int m = m_TotalAvailable % totalPoint;//余数
        int addMainPoint = r * mainPoint + m;
        int addAssistPoint = r * assistPoint;
        string msg = StrDictionary.GetClientDictionaryString("#{5723}", addMainPoint, m_CurFellow.GetMainAttrName(), addAssistPoint, m_CurFellow.GetAssistAttrName());
        MessageBoxController.OpenOKCancelBox(msg, string.Empty, () =>
        {
            // The split is captured in the lambda, so it uses m_TotalAvailable as it was when the
            // box opened.
            AutoAddPoint(addMainPoint, addAssistPoint);
        });
    }

    public void OnClickRecommondDesc()
    {
        if (m_CurFellow != null)
        {
            int key = m_CurFellow.GetPointRecommendDict();
            Utils.HelpTips(key, 2895);
        }
    }

    /// <summary>
    /// Adds on top of any points already staged without changing m_TotalAvailable, then sends
    /// everything staged through OnClickApplyPoint and hides the recommend buttons. Each share goes
    /// to the first matching attribute in the chain order Douzhi, Jianti, Lingdong, Zhongxin; if
    /// none matches, that share is not staged.
    /// </summary>
    public void AutoAddPoint(int addMainPoint, int addAssistPoint)
    {
        if (m_CurFellow == null)
        {
            return;
        }
        if (m_CurFellow.IsDouzhiMainAttr())
        {
            m_AddDouzhi += addMainPoint;
        }
        else if (m_CurFellow.IsJiantiMainAttr())
        {
            m_AddJianti += addMainPoint;
        }
        else if (m_CurFellow.IsLingdongMainAttr())
        {
            m_AddLingdong += addMainPoint;
        }
        else if (m_CurFellow.IsZhongxinMainAttr())
        {
            m_AddZhongxin += addMainPoint;
        }

        if (m_CurFellow.IsDouzhiAssistAttr())
        {
            m_AddDouzhi += addAssistPoint;
        }
        else if (m_CurFellow.IsJiantiAssistAttr())
        {
            m_AddJianti += addAssistPoint;
        }
        else if (m_CurFellow.IsLingdongAssistAttr())
        {
            m_AddLingdong += addAssistPoint;
        }
        else if (m_CurFellow.IsZhongxinAssistAttr())
        {
            m_AddZhongxin += addAssistPoint;
        }

        OnClickApplyPoint();
        OnClickCloseRecommond();
    }

    public void OnClickResetPoint()//洗点按钮回调
    {
        if (m_CurFellow == null)
        {
            return;
        }

        // Confirmation is offered only if some point is already spent on the fellow; otherwise a
        // notice is shown and no packet is sent.
        if (m_CurFellow.Point_Douzhi > 0 || m_CurFellow.Point_Jianti > 0 || m_CurFellow.Point_Zhongxin > 0 || m_CurFellow.Point_Lingdong > 0)
        {
            MessageBoxController.OpenOKCancelBox(2891, -1, OnClickResetPointOK);
        }
        else
        {
            Utils.CentreNotice(3902);
        }
    }

    public void OnClickResetPointOK()//确认洗点回调
    {
        if (m_CurFellow == null)
        {
            return;
        }
        // Only the fellow guid is sent with this packet.
        CG_RESET_POINT_FELLOW_PAK packet = new CG_RESET_POINT_FELLOW_PAK();
        packet.data.fellowguid = m_CurFellow.Guid;
        packet.SendPacket();
    }

    public void OnClickResetDesc()
    {
        Utils.HelpTips(3747, 3749);
    }

    public void OnClickApplyPoint()//应用分配点数按钮回调
    {
        if (m_CurFellow == null)
        {
            return;
        }

        // Sends only when something is staged. The staged counters are not cleared here; they are
        // zeroed when UpdateFellowData runs.
        if (m_AddDouzhi > 0 || m_AddJianti > 0 || m_AddLingdong > 0 || m_AddZhongxin > 0)
        {
            CG_ADD_POINT_FELLOW_PAK packet = new CG_ADD_POINT_FELLOW_PAK();
            packet.data.fellowguid = m_CurFellow.Guid;
            packet.data.adddouzhi = m_AddDouzhi;
            packet.data.addjianti = m_AddJianti;
            packet.data.addzhongxin = m_AddZhongxin;
            packet.data.addlingdong = m_AddLingdong;
            packet.SendPacket();
        }
        else
        {
            Utils.CentreNotice(3901);
        }
    }

    public void OnClickBuyResetItem()//购买洗点道具
    {
        // Fills the mall search with the reset item's name and opens the mall. It then records the
        // point tab, the fellow's guid when there is one, and OpenUIWithTab in static fields of
        // PetController and UIManager.
        YuanBaoShopWindow.SetDefaultSearchWords(new Games.Item.Item(){DataID = GlobeVar.FELLOW_RESET_ITEM_ID}.GetName());
        ShoppingMallController.ShowShangCheng();
        PetController.s_tabpage = PetController.TABPAGE.POINT;
        if (m_CurFellow != null)
        {
            PetController.s_selectguid = m_CurFellow.Guid;
        }
        UIManager.m_delAfterStart = PetController.OpenUIWithTab;
    }

    #region 按压加点

    /// <summary>
    /// A press moves one point at once; further points come from Tick_Point while the flag stays
    /// set. When no points are left, it only sets the flag.
    /// </summary>
    public void OnPressAdd_Douzhi()
    {
        m_IsPressAddDouzhi = true;

        if (m_TotalAvailable > 0)
        {
            m_TotalAvailable--;
            m_AddDouzhi++;
            UpdatePointData();
        }
    }

    /// <summary>
    /// Every release resets the shared speed and tick count, so letting go of any button restarts
    /// acceleration for all of them.
    /// </summary>
    public void OnReleaseAdd_Douzhi()
    {
        m_IsPressAddDouzhi = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }


    /// <summary>
    /// Can only take back staged points, never points already saved on the fellow.
    /// </summary>
    public void OnPressDel_Douzhi()
    {
        m_IsPressDelDouzhi = true;

        if (m_AddDouzhi > 0)
        {
            m_AddDouzhi--;
            m_TotalAvailable++;
            UpdatePointData();
        }
    }

    public void OnReleaseDel_Douzhi()
    {
        m_IsPressDelDouzhi = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    /// <summary>
    /// Same as the Douzhi pair, here for Jianti; the Zhongxin and Lingdong pairs below follow the
    /// same pattern.
    /// </summary>
    public void OnPressAdd_Jianti()
    {
        m_IsPressAddJianti = true;
        if (m_TotalAvailable > 0)
        {
            m_TotalAvailable--;
            m_AddJianti++;
            UpdatePointData();
        }
    }

    public void OnReleaseAdd_Jianti()
    {
        m_IsPressAddJianti = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    public void OnPressDel_Jianti()
    {
        m_IsPressDelJianti = true;

        if (m_AddJianti > 0)
        {
            m_AddJianti--;
            m_TotalAvailable++;
            UpdatePointData();
        }
    }

    public void OnReleaseDel_Jianti()
    {
        m_IsPressDelJianti = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    public void OnPressAdd_Zhongxin()
    {
        m_IsPressAddZhongxin = true;
        if (m_TotalAvailable > 0)
        {
            m_TotalAvailable--;
            m_AddZhongxin++;
            UpdatePointData();
        }
    }

    public void OnReleaseAdd_Zhongxin()
    {
        m_IsPressAddZhongxin = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    public void OnPressDel_Zhongxin()
    {
        m_IsPressDelZhongxin = true;

        if (m_AddZhongxin > 0)
        {
            m_AddZhongxin--;
            m_TotalAvailable++;
            UpdatePointData();
        }
    }

    public void OnReleaseDel_Zhongxin()
    {
        m_IsPressDelZhongxin = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    public void OnPressAdd_Lingdong()
    {
        m_IsPressAddLingdong = true;
        if (m_TotalAvailable > 0)
        {
            m_TotalAvailable--;
            m_AddLingdong++;
            UpdatePointData();
        }
    }

    public void OnReleaseAdd_Lingdong()
    {
        m_IsPressAddLingdong = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    public void OnPressDel_Lingdong()
    {
        m_IsPressDelLingdong = true;

        if (m_AddLingdong > 0)
        {
            m_AddLingdong--;
            m_TotalAvailable++;
            UpdatePointData();
        }
    }

    public void OnReleaseDel_Lingdong()
    {
        m_IsPressDelLingdong = false;
        m_ChangeSpeed = 1;
        m_PressCount = 0;
    }

    /// <summary>
    /// Runs every 0.1 s. For each held flag it moves the smaller of m_ChangeSpeed and what is left
    /// on the source side, e.g. 5 available at speed 9 moves 5 and leaves 0; on the next tick the
    /// empty source clears the flag, so holding stops. ChangeSpeed is called once per held button,
    /// so holding two buttons grows the step twice per tick.
    /// </summary>
    public void Tick_Point()
    {
        if (m_CurFellow == null)
        {
            return;
        }

        // Counted before the flag checks, so even the first tick after a release reset adds one.
        m_PressCount++;

        if (m_IsPressAddDouzhi)
        {
            if (m_TotalAvailable > 0)
            {
                // Clamps the last step so m_TotalAvailable never goes below zero.
                if(m_TotalAvailable < m_ChangeSpeed)
                {
                    m_AddDouzhi +=  m_TotalAvailable;
                    m_TotalAvailable = 0;
                }
                else
                {
                    m_TotalAvailable -=  m_ChangeSpeed;
                    m_AddDouzhi +=  m_ChangeSpeed;
                }

                UpdatePointData();
            }
            else
            {
                m_IsPressAddDouzhi = false;
            }
            
            ChangeSpeed();
        }

        if (m_IsPressDelDouzhi)
        {
            if (m_AddDouzhi > 0)
            {
                
                // Clamps so a staged counter never goes negative; the freed points return to
                // m_TotalAvailable.
                if(m_AddDouzhi < m_ChangeSpeed)
                {
                    m_TotalAvailable += m_AddDouzhi;
                    m_AddDouzhi = 0;
                }
                else
                {
                    m_TotalAvailable += m_ChangeSpeed;
                    m_AddDouzhi -= m_ChangeSpeed;
                }

                UpdatePointData();
            }
            else
            {
                m_IsPressDelDouzhi = false;
            }
            ChangeSpeed();
        }

        if (m_IsPressAddJianti)
        {
            if (m_TotalAvailable > 0)
            {
                if(m_TotalAvailable < m_ChangeSpeed)
                {
                    m_AddJianti +=  m_TotalAvailable;
                    m_TotalAvailable = 0;
                }
                else
                {
                    m_TotalAvailable -=  m_ChangeSpeed;
                    m_AddJianti +=  m_ChangeSpeed;
                }
                
                UpdatePointData();
            }
            else
            {
                m_IsPressAddJianti = false;
            }
            ChangeSpeed();
        }

        if (m_IsPressDelJianti)
        {
            if (m_AddJianti > 0)
            {
                if(m_AddJianti < m_ChangeSpeed)
                {
                    m_TotalAvailable += m_AddJianti;
                    m_AddJianti = 0;
                }
                else
                {
                    m_TotalAvailable += m_ChangeSpeed;
                    m_AddJianti -= m_ChangeSpeed;
                }
                UpdatePointData();
            }
            else
            {
                m_IsPressDelJianti = false;
            }

            ChangeSpeed();
        }

        if (m_IsPressAddZhongxin)
        {
            if (m_TotalAvailable > 0)
            {
                if(m_TotalAvailable < m_ChangeSpeed)
                {
                    m_AddZhongxin +=  m_TotalAvailable;
                    m_TotalAvailable = 0;
                }
                else
                {
                    m_TotalAvailable -=  m_ChangeSpeed;
                    m_AddZhongxin +=  m_ChangeSpeed;
                }

                UpdatePointData();
            }
            else
            {
                m_IsPressAddZhongxin = false;
            }

            ChangeSpeed();
        }

        if (m_IsPressDelZhongxin)
        {
            if (m_AddZhongxin > 0)
            {
                if(m_AddZhongxin < m_ChangeSpeed)
                {
                    m_TotalAvailable += m_AddZhongxin;
                    m_AddZhongxin = 0;
                }
                else
                {
                    m_TotalAvailable += m_ChangeSpeed;
                    m_AddZhongxin -= m_ChangeSpeed;
                }

                UpdatePointData();
            }
            else
            {
                m_IsPressDelZhongxin = false;
            }
            ChangeSpeed();
        }

        if (m_IsPressAddLingdong)
        {
            if (m_TotalAvailable > 0)
            {
                if(m_TotalAvailable < m_ChangeSpeed)
                {
                    m_AddLingdong +=  m_TotalAvailable;
                    m_TotalAvailable = 0;
                }
                else
                {
                    m_TotalAvailable -=  m_ChangeSpeed;
                    m_AddLingdong +=  m_ChangeSpeed;
                }
                UpdatePointData();
            }
            else
            {
                m_IsPressAddLingdong = false;
            }
            ChangeSpeed();
        }

        if (m_IsPressDelLingdong)
        {
            if (m_AddLingdong > 0)
            {
               if(m_AddLingdong < m_ChangeSpeed)
                {
                    m_TotalAvailable +=  m_AddLingdong;
                    m_AddLingdong = 0;
                }
                else
                {
                    m_TotalAvailable +=  m_ChangeSpeed;
                    m_AddLingdong -=  m_ChangeSpeed;
                }

                UpdatePointData();
            }
            else
            {
                m_IsPressDelLingdong = false;
            }
            ChangeSpeed();
        }
    }

    /// <summary>
    /// After PressCountLimit ticks, the step is multiplied by 1.5 with Mathf.RoundToInt and capped
    /// at m_MaxSpeed. With a cap of 10 the steps run 1, 2, 3, 4 (4.5 rounds to even), 6, 9, 10.
    /// </summary>
    public void ChangeSpeed()
    {
        if (m_PressCount > PressCountLimit)
        {
            m_ChangeSpeed = Mathf.RoundToInt(m_ChangeSpeed * ChangeAcce);
            if (m_ChangeSpeed > m_MaxSpeed)
            {
                m_ChangeSpeed = m_MaxSpeed;
            }
        }
    }

    #endregion
}
