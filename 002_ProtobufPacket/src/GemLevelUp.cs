/*
 * Runs the gem level-up panel for the gem inlaid in GemLogic's selected slot. The player picks a
 * target level of the same attribute class, and the code plans which backpack gems to consume and
 * how many level-1 gems are still missing. Missing gems become gem-shop purchases, grouped into
 * higher-level gems where the shop sells them, and progress is counted in level-1 gems. OnEnable
 * runs InitTargetLevel, UpdateTargetGemId and UpdateData in that order, and backpack changes rerun
 * UpdateData. The buy and level-up buttons then send CG_YUANBAOSHOP_BUY_PAK and CG_LEVELUP_GEM_PAK
 * packets built from the stored plan.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;
using Protocol;

public class GemLevelUp : MonoBehaviour
{
    public KnapsackItem m_MaterialItem;
    public UILabel m_MaterialName;
    public UILabel m_MaterialAttr;
    public UILabel m_MaterialPerfectLevel;
    public UILabel m_MaterialPerfectAttr;

    public KnapsackItem m_ProductItem;
    public UILabel m_ProductName;
    public UILabel m_ProductAttr;
    public UILabel m_ProductPerfectLevel;
    public UILabel m_ProductPerfectAttr;

    public UILabel m_CurYbLabel;
    public UILabel m_CurBindYbLable;

    public UILabel m_ProgressLabel;
    public UIProgressBar m_ProgressBar;

    public UILabel m_BuyNeedYBLabel;
    public UILabel m_BuyNeedGemLabel;
    public UIButton m_BuyButton;

    public UILabel m_NoNeedBuyLabel;
    public UIButton m_LevelUpButton;
    public UISprite m_LevelUpButtonBg;

    //data
    private int m_TargetGemId = -1;
    /// <summary>
    /// Level the inlaid gem should reach; InitTargetLevel and the arrow handlers keep it between
    /// the inlaid level + 1 and m_nMaxGemLevel.
    /// </summary>
    private int m_TargetLevel;
    /// <summary>
    /// Gem-shop price total for m_NeedGemInYBShop, rebuilt by FormatNeedBuyGem.
    /// </summary>
    private int m_NeedYBNum;
    /// <summary>
    /// Target gem expressed as a count of level-1 gems, as reported by GemData.
    /// </summary>
    private int m_TotalNeedLevel1Num;
    /// <summary>
    /// How much of that count the backpack plus the inlaid gem already covers; the gap is what must
    /// be bought.
    /// </summary>
    private int m_CurPackLevel1Num;
    /// <summary>
    /// Set when the level-1 gem of the target's attribute class is not sold, which blocks buying.
    /// </summary>
    private bool m_Level1NotInYBShop;
    /// <summary>
    /// Backpack consumption plan, one entry per level from just below the target downward.
    /// </summary>
    private List<GemInfo> m_NeedGemInPack = new List<GemInfo>();
    /// <summary>
    /// Purchase plan from FormatNeedBuyGem, lowest level first, ending with the highest-level
    /// purchase.
    /// </summary>
    private List<GemBuyInfo> m_NeedGemInYBShop = new List<GemBuyInfo>();

    //struct
    public struct GemBuyInfo
    {
        public int gemId;
        public int gemNum;
        /// <summary>
        /// Shop goods id and unit price, filled in by GemData.IsSellInYBShop.
        /// </summary>
        public int ybshopId;
        public int ybshopprice;
        /// <summary>
        /// Sent as IsBind in the buy packet.
        /// </summary>
        public bool isbind;
    }
    public struct GemInfo
    {
        public int gemId;
        public int gemNum;
    }
    public struct GemItemAndNum
    {
        /// <summary>
        /// Backpack stack and how many gems to take from it.
        /// </summary>
        public Item item;
        public int num;
    }

    //instance
    private static GemLevelUp m_Instance = null;
    public static GemLevelUp Instance()
    {
        return m_Instance;
    }
    void Awake()
    {
        m_Instance = this;
    }

    void OnEnable()
    {
        InitTargetLevel();
        UpdateTargetGemId();
        UpdateData();
        // UpdateData reruns the whole plan on every backpack change while the panel is enabled.
        PlayerData.delegateBackPackItemChanged += UpdateData;
        PlayerData.delegateMoneyChanged += UpdateMoneyInfo;
    }

    void OnDisable()
    {
        PlayerData.delegateBackPackItemChanged -= UpdateData;
        PlayerData.delegateMoneyChanged -= UpdateMoneyInfo;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Steps run in a fixed order: the target is reset if needed, the plan is computed, and only
    /// then do the progress bar, item slots and buy state read the fields the plan sets.
    /// </summary>
    public void UpdateData()
    {
        if (GemLogic.Instance() != null)
        {
            int selectGemId = GemLogic.Instance().GetCurSelectGemSlotId();
            int curLevel = GemData.GetGemLevel(selectGemId);
            //如果宝石镶口此时已经镶嵌了最大等级的宝石
            if (selectGemId == -1 || curLevel == GlobeVar._GameConfig.m_nMaxGemLevel)
            {
                // Closes the panel when no slot gem is selected (-1) or it is already at the max
                // level, since there is nothing to upgrade.
                GemLogic.Instance().CloseLevelUp();
                return;
            }

            //计算目标宝石ID 和等级
            //如果当前已经镶嵌的宝石等级大于或等于目标宝石等级，则需要重置目标宝石
            if (curLevel >= m_TargetLevel)
            {
                InitTargetLevel();
                UpdateTargetGemId();
            }

            //计算升级需要的宝石
            CalcLevelUpNeedGem(selectGemId);

            //更新银币颜色组件
            UpdateMoneyInfo();

            //更新进度条
            UpdateProgress();

            //更新原来镶嵌的和将要镶嵌的物品
            UpdateMaterialAndProductInfo(selectGemId);

            //更新升级按钮相关信息
            UpdateBuyInfo();
        }
    }

    /// <summary>
    /// Leaves m_TargetLevel unchanged when there is nothing to upgrade; otherwise sets it one above
    /// the inlaid level, e.g. inlaid level 2 gives target 3.
    /// </summary>
    public void InitTargetLevel()
    {
        if (GemLogic.Instance() != null)
        {
            int selectGemId = GemLogic.Instance().GetCurSelectGemSlotId();
            int curLevel = GemData.GetGemLevel(selectGemId);

            //如果宝石镶口此时已经镶嵌了最大等级的宝石
            if (selectGemId == -1 || curLevel == GlobeVar._GameConfig.m_nMaxGemLevel)
                return;

            m_TargetLevel = curLevel + 1;
        }
    }

    /// <summary>
    /// Maps the inlaid gem's attribute class and m_TargetLevel to a gem id; if the inlaid gem has
    /// no table row, m_TargetGemId keeps its earlier value.
    /// </summary>
    public void UpdateTargetGemId()
    {
        if (GemLogic.Instance() != null)
        {
            int selectGemId = GemLogic.Instance().GetCurSelectGemSlotId();

            //设置目标宝石ID
            Tab_GemAttr gemData = TableManager.GetGemAttrByID(selectGemId, 0);
            if (gemData != null)
            {
                m_TargetGemId = GemData.GetGemIdByAttrAndLevel(gemData.AttrClass, m_TargetLevel);
            }
        }
    }

    /// <summary>
    /// Walks from one level below the target down to level 1, with compoundRate holding how many
    /// gems of the current level are still needed. It multiplies by the per-compound material count
    /// at each step, subtracts 1 at the inlaid level because the inlaid gem itself is consumed,
    /// then takes what the backpack has. Example with 3 per compound, inlaid level 2, target 4:
    /// level 3 needs 3, backpack has 1, 2 remain; level 2 needs 6-1 = 5, backpack has 2, 3 remain;
    /// level 1 needs 9, backpack has 4, so 5 level-1 gems must be bought.
    /// </summary>
    public void CalcLevelUpNeedGem(int selectGemId)
    {
        m_Level1NotInYBShop = false;
        m_NeedGemInPack.Clear();
        m_NeedGemInYBShop.Clear();
        ItemPack itemPack = GameManager.PlayerDataPool.BackPack;

        //计算目标宝石等效于1级宝石多少个
        m_TotalNeedLevel1Num = GemData.GetEquivalentLevel1GemNum(m_TargetGemId);

        //当前镶嵌的宝石等级
        int curLevel = GemData.GetGemLevel(selectGemId);

        //从目前最大级宝石开始计算到当前宝石等级 例如镶嵌2级，目标宝石4级，从4级宝石开始计算
        //如果背包有目标宝石拥有相同属性的宝石，则优先消耗，如果不够，则消耗下级相同属性的宝石
        Tab_GemAttr gemData = TableManager.GetGemAttrByID(m_TargetGemId, 0);
        if (gemData != null)
        {
            //当前等级还需要的宝石数量
            int compoundRate = 1;
            // Counts come from GetItemCountByDataId; GetNeedPackGemGuidAndNum later turns them
            // into stacks, bound ones first.
            for (int level = gemData.Level - 1; level > 0; level--)
            {
                int gemId = GemData.GetGemIdByAttrAndLevel(gemData.AttrClass, level);
                int materialNum = GemData.GetNeedNumByMaterialId(gemId);
                compoundRate *= materialNum;
                if (level == curLevel)
                {
                    //如果遍历到本身，需要替换宝石消耗1个本级宝石
                    compoundRate -= 1;
                }

                int backpackGemNum = itemPack.GetItemCountByDataId(gemId);
                if (backpackGemNum < compoundRate)
                {
                    //如果不够，则把包里的这个等级的宝石全部清空，且接着计算下一等级宝石
                    compoundRate -= backpackGemNum;
                    GemInfo gemInfoInPack;
                    gemInfoInPack.gemId = gemId;
                    gemInfoInPack.gemNum = backpackGemNum;
                    m_NeedGemInPack.Add(gemInfoInPack);
                }
                else
                {
                    //如果该等级宝石足够消耗，则无需购买，直接返回
                    GemInfo gemInfoInPack;
                    gemInfoInPack.gemId = gemId;
                    gemInfoInPack.gemNum = compoundRate;
                    m_NeedGemInPack.Add(gemInfoInPack);
                    // The backpack covers everything, so progress is full and no purchase entry is
                    // built.
                    m_CurPackLevel1Num = m_TotalNeedLevel1Num;
                    return;
                }
            }

            // compoundRate is now the level-1 shortfall; in the example above, with a reported
            // total of 27, progress shows 22/27.
            m_CurPackLevel1Num = m_TotalNeedLevel1Num - compoundRate;
            int level1GemId = GemData.GetGemIdByAttrAndLevel(gemData.AttrClass, 1);
            GemBuyInfo level1GemBuyInfo;
            level1GemBuyInfo = new GemBuyInfo();
            level1GemBuyInfo.gemId = level1GemId;
            level1GemBuyInfo.gemNum = compoundRate;
            // Without a shop entry for the level-1 gem, the flag is raised and the purchase list
            // stays empty.
            if (!GemData.IsSellInYBShop(level1GemId, ref level1GemBuyInfo.ybshopprice, ref level1GemBuyInfo.ybshopId, ref level1GemBuyInfo.isbind))
            {
                m_Level1NotInYBShop = true;
            }
            else
            {
                m_NeedGemInYBShop.Add(level1GemBuyInfo);
                m_NeedYBNum = level1GemBuyInfo.ybshopprice * level1GemBuyInfo.gemNum;
                // FormatNeedBuyGem clears and rebuilds both m_NeedGemInYBShop and m_NeedYBNum from
                // the level-1 shortfall.
                FormatNeedBuyGem(level1GemId, compoundRate);
            }
            
        }
    }

    public void UpdateMoneyInfo()
    {
        m_CurYbLabel.text = GameManager.PlayerDataPool.GetMoney_YuanBao().ToString();
        m_CurBindYbLable.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();
    }

    public void UpdateProgress()
    {
        // A zero total would divide by zero, so the bar is emptied instead.
        if (m_TotalNeedLevel1Num != 0)
        {
            m_ProgressLabel.text = string.Format("{0}/{1}", m_CurPackLevel1Num, m_TotalNeedLevel1Num);
            m_ProgressBar.value = (float)m_CurPackLevel1Num / (float)m_TotalNeedLevel1Num;
        }
        else
        {
            m_ProgressLabel.text = string.Empty;
            m_ProgressBar.value = 0f;
        }

    }

    /// <summary>
    /// Both slots show temporary Items carrying only a DataID; a -1 target leaves the product slot
    /// empty.
    /// </summary>
    public void UpdateMaterialAndProductInfo(int selectGemId)
    {
        //原镶嵌宝石和提升后宝石信息显示
        Item materialItem = new Item();
        materialItem.DataID = selectGemId;
        m_MaterialItem.Init_Item(materialItem, KnapsackItem.ClickOpenInfoTips);
        m_MaterialName.text = materialItem.GetName();
        m_MaterialAttr.text = GemData.GetGemAttrString(materialItem.DataID);

        // The extra slot-level labels are shown only when slot level-up is enabled in the game
        // config.
        if (GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
        {
            m_MaterialPerfectLevel.gameObject.SetActive(true);
            m_MaterialPerfectAttr.gameObject.SetActive(true);
            SetGemSlotAttr(m_MaterialPerfectLevel, m_MaterialPerfectAttr, selectGemId);
        }
        else
        {
            m_MaterialPerfectLevel.gameObject.SetActive(false);
            m_MaterialPerfectAttr.gameObject.SetActive(false);
        }

        if (m_TargetGemId != -1)
        {
            Item productItem = new Item();
            productItem.DataID = m_TargetGemId;
            m_ProductItem.Init_Item(productItem, KnapsackItem.ClickOpenInfoTips);
            m_ProductName.text = productItem.GetName();
            m_ProductAttr.text = GemData.GetGemAttrString(productItem.DataID);

            if (GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
            {
                m_ProductPerfectLevel.gameObject.SetActive(true);
                m_ProductPerfectAttr.gameObject.SetActive(true);
                SetGemSlotAttr(m_ProductPerfectLevel, m_ProductPerfectAttr, m_TargetGemId);
            }
            else
            {
                m_ProductPerfectLevel.gameObject.SetActive(false);
                m_ProductPerfectAttr.gameObject.SetActive(false);
            }
        }
        else
        {
            m_ProductItem.Init_Empty();
            m_ProductName.text = string.Empty;
            m_ProductAttr.text = string.Empty;
            m_ProductPerfectLevel.text = string.Empty;
            m_ProductPerfectAttr.text = string.Empty;
        }
    }

    /// <summary>
    /// Needs GemLogic.Instance() to exist; its only shown caller runs inside UpdateData's null
    /// check. The labels are left untouched when the gem has no table row or GemData finds no
    /// attribute name and value. The level name is looked up with the slot-consume table's row
    /// count minus one.
    /// </summary>
    public void SetGemSlotAttr(UILabel nLbLevel, UILabel nLbAttr, int nGemId)
    {
        int nGemSlotLevelCount = TableManager.GetGemSlotConsume().Count - 1;
        int nSelectEquipSlot = GemLogic.Instance().GetSelectEquipSlot();
        int nSelectSolit = GemLogic.Instance().GetSelectGemIndex();
        int nLv = GameManager.PlayerDataPool.GemData.GetGemSlotLevel(nSelectEquipSlot, nSelectSolit);
        Tab_GemAttr nGemData = TableManager.GetGemAttrByID(nGemId, 0);
        if (nGemData != null)
        {
            string nItemName = string.Empty;
            int nItemValue = 0;
            if (GemData.TryGetGemAttrNameAndValueById(nGemId, out nItemName, out nItemValue))
            {
                nLbLevel.text = StrDictionary.GetClientDictionaryString("#[8766]", GemData.GetLevelNameByLevel(nGemData.Level, nGemSlotLevelCount));
                int nGemAttrValue = GemData.GetGemSlotAttrValueByLevel(nGemData, nGemData.Level);
                nLbAttr.text = nItemName + " +" + nGemAttrValue;
            }
        }
    }

    /// <summary>
    /// There are three states: the level-1 gem is not sold (buy button shown, and its click reports
    /// this), purchases are planned (buy button with the YB cost), or nothing needs buying
    /// (level-up enabled). In both buying states the level-up button is disabled and its background
    /// tinted.
    /// </summary>
    public void UpdateBuyInfo()
    {
        if (m_Level1NotInYBShop)
        {
            m_NoNeedBuyLabel.gameObject.SetActive(false);
            m_BuyButton.gameObject.SetActive(true);
            m_BuyNeedGemLabel.gameObject.SetActive(false);
            m_BuyNeedYBLabel.gameObject.SetActive(false);

            m_LevelUpButton.enabled = false;
            m_LevelUpButtonBg.color = new Color(0f, 1f, 1f);
        }
        else if (m_NeedGemInYBShop.Count > 0)
        {
            m_NoNeedBuyLabel.gameObject.SetActive(false);
            m_BuyButton.gameObject.SetActive(true);
            m_BuyNeedGemLabel.gameObject.SetActive(false);
            m_BuyNeedYBLabel.gameObject.SetActive(true);
            m_BuyNeedYBLabel.text = StrDictionary.GetClientDictionaryString("#{2317}", m_NeedYBNum);

            m_LevelUpButton.enabled = false;
            m_LevelUpButtonBg.color = new Color(0f, 1f, 1f);
        }
        else
        {
            m_NoNeedBuyLabel.gameObject.SetActive(true);
            m_BuyButton.gameObject.SetActive(false);
            m_BuyNeedGemLabel.gameObject.SetActive(false);
            m_BuyNeedYBLabel.gameObject.SetActive(false);

            m_LevelUpButton.enabled = true;
            m_LevelUpButtonBg.color = Color.white;
        }
    }

    /// <summary>
    /// Lists each level from the given gem's level down to 1 whose backpack count is positive,
    /// highest level first.
    /// </summary>
    public List<GemInfo> GetBackPackAllMaterial(int gemId)
    {
        List<GemInfo> byMaterial = new List<GemInfo>();
        Tab_GemAttr gemData = TableManager.GetGemAttrByID(gemId, 0);
        if (gemData != null)
        {
            int curLevel = gemData.Level;
            for (int level = curLevel; level > 0; level--)
            {
                int id = GemData.GetGemIdByAttrAndLevel(gemData.AttrClass, level);
                int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id);
                if (num > 0)
                {
                    GemInfo info;
                    info.gemId = id;
                    info.gemNum = num;
                    byMaterial.Add(info);
                }
            }
        }
        return byMaterial;
    }

    /// <summary>
    /// Turns a level-1 shortfall into purchases, preferring higher-level gems the shop sells.
    /// compoundRate multiplies the material counts since the last purchasable level; at each sold
    /// level, the pending count splits into whole higher-level gems plus a remainder bought at the
    /// current level. Example with 3 per compound, 10 level-1 gems missing, level 2 not sold and
    /// level 3 sold: at level 3 the rate is 9, so 1 level-1 gem is bought and 1 level-3 gem becomes
    /// pending, which the final Add keeps.
    /// </summary>
    public void FormatNeedBuyGem(int level1Id, int level1Num)
    {
        m_NeedGemInYBShop.Clear();
        m_NeedYBNum = 0;

        int gemId = level1Id;
        int gemNum = level1Num;

        //查询能否购买1级宝石
        int ybshopprice = 0;
        int ybshopId = 0;
        bool isbind = true;

        GemBuyInfo level1GemBuyInfo;
        level1GemBuyInfo = new GemBuyInfo();
        if (!GemData.IsSellInYBShop(gemId, ref ybshopprice, ref ybshopId, ref isbind))
        {
            LogModule.DebugLog("level1 gem not in YBshop");
            return;
        }

        level1GemBuyInfo.gemId = gemId;
        level1GemBuyInfo.gemNum = gemNum;
        level1GemBuyInfo.ybshopId = ybshopId;
        level1GemBuyInfo.ybshopprice = ybshopprice;
        level1GemBuyInfo.isbind = isbind;

        int compoundRate = 1;
        // Runs m_nMaxGemLevel - 1 steps upward; after a sold level the rate restarts at 1 for the
        // next group.
        for (int i = 1; i < GlobeVar._GameConfig.m_nMaxGemLevel; i++)
        {
            int compoudNum = GemData.GetNeedNumByMaterialId(gemId);
            int nextId = GemData.GetNextLevelGemId(gemId);

            compoundRate *= compoudNum;

            gemId = nextId;
            if (GemData.IsSellInYBShop(gemId, ref ybshopprice, ref ybshopId, ref isbind))
            {
                // A zero material count would make the division below fail, so planning stops here
                // and the final Add is skipped.
                if (compoundRate == 0)
                {
                    LogModule.DebugLog("compoundRate == 0");
                    return;
                }

                int restNum = level1GemBuyInfo.gemNum % compoundRate;
                int compoundTimes = level1GemBuyInfo.gemNum / compoundRate;
                // If the pending count cannot fill even one higher gem, the loop stops and the
                // pending entry is bought as it is; a remainder of 0 adds no lower entry.
                if (compoundTimes > 0)
                {
                    if (restNum > 0)
                    {
                        level1GemBuyInfo.gemNum = restNum;
                        m_NeedGemInYBShop.Add(level1GemBuyInfo);
                        m_NeedYBNum += level1GemBuyInfo.ybshopprice * level1GemBuyInfo.gemNum;
                    }

                    level1GemBuyInfo.gemId = gemId;
                    level1GemBuyInfo.gemNum = compoundTimes;
                    level1GemBuyInfo.ybshopId = ybshopId;
                    level1GemBuyInfo.ybshopprice = ybshopprice;
                    level1GemBuyInfo.isbind = isbind;

                    compoundRate = 1;
                }
                else
                {
                    break;
                }
            }
        }

        //最后一个是买
        m_NeedGemInYBShop.Add(level1GemBuyInfo);
        m_NeedYBNum += level1GemBuyInfo.ybshopprice * level1GemBuyInfo.gemNum;
    }

    /// <summary>
    /// Maps the plan onto concrete backpack stacks: for each entry it takes bound stacks first,
    /// then unbound ones, splitting the last stack it touches. Example: need 5 with a bound stack
    /// of 3 and an unbound stack of 4 gives (bound, 3) and (unbound, 2).
    /// </summary>
    public List<GemItemAndNum> GetNeedPackGemGuidAndNum()
    {
        List<GemItemAndNum> needGemInPack = new List<GemItemAndNum>();
        ItemPack itemPack = GameManager.PlayerDataPool.BackPack;
        for (int i = 0; i < m_NeedGemInPack.Count; i++)
        {
            GemInfo gemInfo = m_NeedGemInPack[i];
            int needGemNum = gemInfo.gemNum;
            for (int j = 0; j < itemPack.ContainerSize; j++)
            {
                if (needGemNum <= 0) break;

                Item item = itemPack.GetItem(j);
                if (item.Bind && item.DataID == gemInfo.gemId)
                {
                    if (needGemNum >= item.StackCount)
                    {
                        GemItemAndNum node;
                        node.item = item;
                        node.num = item.StackCount;
                        needGemInPack.Add(node);
                        needGemNum = needGemNum - item.StackCount;
                    }
                    else
                    {
                        GemItemAndNum node;
                        node.item = item;
                        node.num = needGemNum;
                        needGemInPack.Add(node);
                        needGemNum = 0;
                    }
                }
            }

            for (int j = 0; j < itemPack.ContainerSize; j++)
            {
                if (needGemNum <= 0) break;

                Item item = itemPack.GetItem(j);
                if (!item.Bind && item.DataID == gemInfo.gemId)
                {
                    if (needGemNum >= item.StackCount)
                    {
                        GemItemAndNum node;
                        node.item = item;
                        node.num = item.StackCount;
                        needGemInPack.Add(node);
                        needGemNum = needGemNum - item.StackCount;
                    }
                    else
                    {
                        GemItemAndNum node;
                        node.item = item;
                        node.num = needGemNum;
                        needGemInPack.Add(node);
                        needGemNum = 0;
                    }
                }
            }
        }
        return needGemInPack;
    }

    //计算升级需要的银币
    public int GetNeedSCoin()
    {
        // Walks from level 1 upward, carrying the compounds made at each level into the next. The
        // +1 counts the inlaid gem at its own level.
        int needSCoin = 0;
        // Holds how many gems the level below produced, carried into the next level.
        int lastCompoundNum = 0;
        int inlaidLevel = GemLogic.Instance() != null ? GemData.GetGemLevel(GemLogic.Instance().GetCurSelectGemSlotId()) : -1;
        // Reverse order visits the plan from level 1 upward. Example with 3 per compound, inlaid
        // level 2, target 3 and the plan (level 2, 2): 2 + 0 + 1 = 3 gems make one compound, so
        // the cost is that level's silver once.
        for (int i = m_NeedGemInPack.Count - 1; i >= 0; i--)
        {
            GemInfo gemInfo = m_NeedGemInPack[i];
            int gemId = gemInfo.gemId;
            int needGemNum = gemInfo.gemNum + lastCompoundNum;
            if (GemData.GetGemLevel(gemId) == inlaidLevel) needGemNum++;
            int materialNum = GemData.GetNeedNumByMaterialId(gemId);
            int compoundSCoin = GemData.GetNeedSCoinByMaterialId(gemId);
            // Gems with no compound rule are skipped, avoiding a division by zero, and the carry
            // is left as it was.
            if (materialNum == 0) continue;

            // Leftovers below a full compound are dropped, e.g. 4 gems at 3 per compound count
            // once.
            int compoundNum = needGemNum / materialNum;
            needSCoin += compoundNum * compoundSCoin;

            lastCompoundNum = compoundNum;
        }
        return needSCoin;
    }

    /// <summary>
    /// Checks run in order: level-1 gem not sold, nothing to buy, then combined YB and bound YB
    /// against m_NeedYBNum; a shortfall offers a box whose OK opens the shopping mall.
    /// </summary>
    public void OnClickBuy()
    {
        if (m_Level1NotInYBShop)
        {
            Utils.CentreNotice("#{5806}");
            return;
        }

        if (m_NeedGemInYBShop.Count <= 0)
        {
            Utils.CentreNotice("#{2170}");
            return;
        }

        long nowYuanBaoAndBindYuanBao = GameManager.PlayerDataPool.GetMoney_YuanBaoAndBind();
        if (nowYuanBaoAndBindYuanBao < m_NeedYBNum)
        {
            MessageBoxController.OpenOKCancelBox(3683,
                -1, delegate { ShoppingMallController.OpenShoppingMall(2); }, null, -1, -1,
                MessageBoxController.PASSWORD.INVALID);
            return;
        }

        //提示确认购买
        string strContent = StrDictionary.GetClientDictionaryString("#{2171}", m_NeedYBNum);
        MessageBoxController.OpenOKCancelBox(strContent, string.Empty, OnClickBuyOK);
    }

    /// <summary>
    /// Sends one purchase packet per plan entry; any resulting backpack change reruns UpdateData,
    /// which rebuilds the plan.
    /// </summary>
    public void OnClickBuyOK()
    {
        for (int i = 0; i < m_NeedGemInYBShop.Count; i++)
        {
            GemBuyInfo gemBuyInfo = m_NeedGemInYBShop[i];

            CG_YUANBAOSHOP_BUY_PAK packetBuy = new CG_YUANBAOSHOP_BUY_PAK();
            packetBuy.data.GoodsId = gemBuyInfo.ybshopId;
            packetBuy.data.BuyCount = gemBuyInfo.gemNum;
            packetBuy.data.IsBind = gemBuyInfo.isbind;
            packetBuy.SendPacket();
        }
    }

    /// <summary>
    /// Refuses while purchases remain and does nothing when the backpack plan is empty.
    /// </summary>
    public void OnClickLevelUp()
    {
        if (m_NeedGemInYBShop.Count > 0)
        {
            Utils.CentreNotice("#{2172}");
            return;
        }
        else if (m_NeedGemInPack.Count <= 0)
        {
            return;
        }
        if (GemLogic.Instance() != null)
        {
            CG_LEVELUP_GEM_PAK packet = new CG_LEVELUP_GEM_PAK();
            packet.data.equipslot = GemLogic.Instance().GetSelectEquipSlot();
            packet.data.gemindex = GemLogic.Instance().m_CurSelectGemIndex;

            packet.data.targetgemid = m_TargetGemId;
            // Materials go out lowest level first, as two parallel lists whose matching indexes
            // pair an id with its count.
            for (int i = m_NeedGemInPack.Count - 1; i >= 0; i--)
            {
                packet.data.materialid.Add(m_NeedGemInPack[i].gemId);
                packet.data.materialnum.Add(m_NeedGemInPack[i].gemNum);
            }

            packet.SendPacket();
            //等待数据刷新
            PowerUpLogic.WaitValueChange();
        }
    }

    /// <summary>
    /// Lowers the target, never below one above the inlaid level, then recomputes everything.
    /// </summary>
    public void OnClickLeftArrow()
    {
        if (GemLogic.Instance() != null)
        {
            int selectGemId = GemLogic.Instance().GetCurSelectGemSlotId();
            int curLevel = GemData.GetGemLevel(selectGemId);
            if (m_TargetLevel > curLevel + 1)
            {
                m_TargetLevel = m_TargetLevel - 1;
                UpdateTargetGemId();
                UpdateData();
            }
        }
    }

    /// <summary>
    /// Raises the target up to m_nMaxGemLevel, then recomputes.
    /// </summary>
    public void OnClickRightArrow()
    {
        if (m_TargetLevel < GlobeVar._GameConfig.m_nMaxGemLevel)
        {
            m_TargetLevel = m_TargetLevel + 1;
            UpdateTargetGemId();
            UpdateData();
        }
    }
}
