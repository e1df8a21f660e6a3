/*
 * Drives the day card reward panel in one of three layouts, chosen by which day card config
 * switches are on. On enable it registers itself as the shared instance, loads the three reward
 * items for the player's level from the day card award table, then fills the matching layout. It
 * shows which rewards were already taken and today's recharge progress. Every layout marks the day
 * card as clicked and hides the charge screen's red dot. IsNeedClickToday uses the same claimed
 * and clicked flags to decide whether the panel should open by itself.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Games.Table;
/// <summary>
/// Three layout roots (old, new and third-tier) share one script; only one of them is active after
/// InitWin.
/// </summary>
public class DayCard : MonoBehaviour 
{
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_ToolName;
    public GameObject m_DaycardOld;

    public GameObject m_DaycardNew;
    public GameObject m_Daycard3;

    public UILabel m_ToolName1;
    public UISprite m_Icon1;
    public UISprite m_Quality1;
    public GameObject m_IsGetAward1;
    public UILabel m_Desc2;
    public UILabel m_ToolName2;
    public UISprite m_Icon2;
    public UISprite m_Quality2;
    public UISprite m_Process;
    public UILabel m_TodayNum;

    public UILabel m_ToolName3_1;
    public UISprite m_Icon3_1;
    public UISprite m_Quality3_1;
    public GameObject m_IsGetAward3_1;
    public UILabel m_Desc3_2;
    public UILabel m_ToolName3_2;
    public UISprite m_Icon3_2;
    public UISprite m_Quality3_2;
    public GameObject m_IsGetAward3_2;
    public UILabel m_Desc3_3;
    public UILabel m_ToolName3_3;
    public UISprite m_Icon3_3;
    public UISprite m_Quality3_3;
    public UISprite m_Process3;
    public UILabel m_TodayNum3;

    /// <summary>
    /// Item ids default to -1, which the fill methods treat as no reward, skipping that block. They
    /// are filled by GetAwardInfo, so they are valid only after InitWin.
    /// </summary>
    private int mItemID1 = -1;
    private int mItemCount1 = 0;

    private int mItemID2 = -1;
    private int mItemCount2 = 0;

    /// <summary>
    /// Set while the panel is enabled and cleared on disable, so Instance() returns null whenever
    /// the panel is hidden.
    /// </summary>
    private static DayCard m_Instance = null;

    private int mItemID3 = -1;
    private int mItemCount3 = 0;
    public static DayCard Instance()
    {
        return m_Instance;
    }
    //是否需要自动点开界面
    public static bool IsNeedClickToday()
    {
        if (GlobeVar._GameConfig.m_bOpenDayCard)
        {
            if (!GlobeVar._GameConfig.m_bOpenDayCard2)
            {
                if (!GameManager.PlayerDataPool.GetDayCardAward && !GameManager.PlayerDataPool.ClickDayCard)
                {
                    return true;
                }
            }
            else if (!GlobeVar._GameConfig.m_bOpenDayCard3)
            {
                if (!GameManager.PlayerDataPool.GetDayCard2Award && !GameManager.PlayerDataPool.ClickDayCard)
                {
                    return true;
                }
            }
            else
            {
                if (!GameManager.PlayerDataPool.GetDayCard3Award && !GameManager.PlayerDataPool.ClickDayCard)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Resets all six outputs first, so a missing player or table row leaves every id at -1 and
    /// every fill block is skipped. Rewards are looked up by the player's current level.
    /// </summary>
    private void GetAwardInfo(ref int nItemId, ref int nItemCount,  ref int nItemId1, ref int nItemCount1 , ref int nItemId2, ref int nItemCount2)
    {
        nItemId = -1;
        nItemCount = 0;
        nItemId1 = -1;
        nItemCount1 = 0;
        nItemId2 = -1;
        nItemCount2 = 0;

        if (ObjManager.MainPlayer == null)
            return;

        Tab_DayCardAward awardInfo = TableManager.GetDayCardAwardByID(ObjManager.MainPlayer.Level, 0);
        if (awardInfo == null)
            return;

        nItemId = awardInfo.DayCard1ItemId;
        nItemCount = awardInfo.DayCard1ItemCount;
        nItemId1 = awardInfo.DayCard2ItemId;
        nItemCount1 = awardInfo.DayCard2ItemCount;
        nItemId2 = awardInfo.DayCard3ItemId;
        nItemCount2 = awardInfo.DayCard3ItemCount;
    }

    private void OnEnable()
    {
        m_Instance = this;
        InitWin();
    }

    private void OnDisable()
    {
        m_Instance = null;
    }

    //初始化
    public void InitWin()
    {
        GetAwardInfo(ref mItemID1, ref mItemCount1, ref mItemID2, ref mItemCount2, ref mItemID3, ref mItemCount3);
        if (GlobeVar._GameConfig.m_bOpenDayCard && GlobeVar._GameConfig.m_bOpenDayCard2 && GlobeVar._GameConfig.m_bOpenDayCard3)
        {
            m_DaycardOld.SetActive(false);
            m_DaycardNew.SetActive(false);
            if (m_Daycard3)
                m_Daycard3.SetActive(true);
            InitInfo3();
        }
        else if (GlobeVar._GameConfig.m_bOpenDayCard && GlobeVar._GameConfig.m_bOpenDayCard2)
        {
            m_DaycardOld.SetActive(false);
            m_DaycardNew.SetActive(true);
            if (m_Daycard3)
                m_Daycard3.SetActive(false);
            InitInfoNew();
        }
        else if (GlobeVar._GameConfig.m_bOpenDayCard)
        {
            m_DaycardOld.SetActive(true);
            m_DaycardNew.SetActive(false);
            if (m_Daycard3)
                m_Daycard3.SetActive(false);
            InitInfoOld();
        }
    }

    /// <summary>
    /// Shows only the first card's reward and marks the card as clicked, so IsNeedClickToday stops
    /// returning true for it.
    /// </summary>
    private void InitInfoOld()
    {
        if (mItemID1 != -1)
        {
            Item item = new Item();
            item.DataID = mItemID1;
            item.SetIcon(m_Icon);
            m_Quality.spriteName = item.GetColorStr();
            m_ToolName.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount1 });
        }

        GameManager.PlayerDataPool.ClickDayCard = true;
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().m_DayCardRedDot.SetActive(false);
        }
    }

    private void InitInfoNew()
    {
        if (mItemID1 != -1)
        {
            Item item = new Item();
            item.DataID = mItemID1;
            item.SetIcon(m_Icon1);
            m_Quality1.spriteName = item.GetColorStr();
            m_ToolName1.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount1 });

            if (GameManager.PlayerDataPool.GetDayCardAward)
            {
                m_IsGetAward1.SetActive(true);
            }
            else
            {
                m_IsGetAward1.SetActive(false);
            }
        }

        if (mItemID2 != -1)
        {
            // The description and counter use m_nDayCard2NeedNum as the recharge target for card
            // 2.
            m_Desc2.text = StrDictionary.GetClientDictionaryString("#{6615}", new object[] { GlobeVar._GameConfig.m_nDayCard2NeedNum });
            Item item = new Item();
            item.DataID = mItemID2;
            item.SetIcon(m_Icon2);
            m_Quality2.spriteName = item.GetColorStr();
            m_ToolName2.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount2 });
            m_TodayNum.text = StrDictionary.GetClientDictionaryString("#{6617}", new object[] { GameManager.PlayerDataPool.RechargeNumToday, GlobeVar._GameConfig.m_nDayCard2NeedNum });
            // The zero check avoids dividing by zero. Example: RechargeNumToday 30 with a target
            // of 60 fills the bar to 0.5.
            if (GlobeVar._GameConfig.m_nDayCard2NeedNum != 0)
            {
                m_Process.fillAmount = (float)GameManager.PlayerDataPool.RechargeNumToday / (float)GlobeVar._GameConfig.m_nDayCard2NeedNum;
            }
        }

        GameManager.PlayerDataPool.ClickDayCard = true;
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().m_DayCardRedDot.SetActive(false);
        }
    }

    /// <summary>
    /// The labels, quality sprites and claimed markers are null-checked one by one because they may
    /// be unassigned in this layout; the icon sprites are passed to SetIcon without a check.
    /// </summary>
    private void InitInfo3()
    {
        if (mItemID1 != -1)
        {
            Item item = new Item();
            item.DataID = mItemID1;
            item.SetIcon(m_Icon3_1);
            if(m_Quality3_1)
                m_Quality3_1.spriteName = item.GetColorStr();
            if(m_ToolName3_1)
                m_ToolName3_1.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount1 });
            if(m_IsGetAward3_1)
                m_IsGetAward3_1.SetActive(GameManager.PlayerDataPool.GetDayCardAward);
        }

        if (mItemID2 != -1)
        {
            if(m_Desc3_2)
                m_Desc3_2.text = StrDictionary.GetClientDictionaryString("#{6615}", new object[] { GlobeVar._GameConfig.m_nDayCard2NeedNum });
            Item item = new Item();
            item.DataID = mItemID2;
            item.SetIcon(m_Icon3_2);
            if(m_Quality3_2)
                m_Quality3_2.spriteName = item.GetColorStr();
            if(m_ToolName3_2)
                m_ToolName3_2.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount2 });
            if(m_IsGetAward3_2)
                m_IsGetAward3_2.SetActive(GameManager.PlayerDataPool.GetDayCard2Award);
        }

        if (mItemID3 != -1)
        {
            if (m_Desc3_3)
                m_Desc3_3.text = StrDictionary.GetClientDictionaryString("#{6615}", new object[] { GlobeVar._GameConfig.m_nDayCard3NeedNum });
            Item item = new Item();
            item.DataID = mItemID3;
            item.SetIcon(m_Icon3_3);
            if (m_Quality3_3)
                m_Quality3_3.spriteName = item.GetColorStr();
            if (m_ToolName3_3)
                m_ToolName3_3.text = StrDictionary.GetClientDictionaryString("#{5589}", new object[] { item.GetName(), mItemCount3 });
            if (m_TodayNum3)
                m_TodayNum3.text = StrDictionary.GetClientDictionaryString("#{6617}", new object[] { GameManager.PlayerDataPool.RechargeNumToday, GlobeVar._GameConfig.m_nDayCard3NeedNum });
            if (m_Process3)
            {
                // Card 3 uses its own target; with RechargeNumToday 30 and m_nDayCard3NeedNum 120
                // the bar fills to 0.25.
                if (GlobeVar._GameConfig.m_nDayCard3NeedNum != 0)
                {
                    m_Process3.fillAmount = (float)GameManager.PlayerDataPool.RechargeNumToday / (float)GlobeVar._GameConfig.m_nDayCard3NeedNum;
                }
            }
        }
        GameManager.PlayerDataPool.ClickDayCard = true;
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().m_DayCardRedDot.SetActive(false);
        }
    }

    public void ChargeClick()
    {
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);
    }

    /// <summary>
    /// Tooltip for the first reward; all three tooltips show the item as bound.
    /// </summary>
    public void IconClick()
    {
        ItemTipsController.ShowItemTooltip(new Item() { DataID = mItemID1, Bind = true }, ItemTipsController.ShowType.Info);
    }
    public void Tool2Click()
    {
        ItemTipsController.ShowItemTooltip(new Item() { DataID = mItemID2, Bind = true }, ItemTipsController.ShowType.Info);
    }

    public void Tool3Click()
    {
        ItemTipsController.ShowItemTooltip(new Item() { DataID = mItemID3, Bind = true }, ItemTipsController.ShowType.Info);
    }
}
