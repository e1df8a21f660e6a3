/*
 * Shows a gem slot's current level and a target level, the gem's bonus at both levels, and the
 * upgrade cost. The cost is paid in item 7001 and compared with the count in the backpack. Show
 * must run first: it stores the slot, gem index, level and attribute row that every later refresh
 * reads. OnTargetLevelClick builds a list of GemSlotLevelupItem buttons, and
 * HandleGemSlotLevelItemClick changes the target level and refreshes the bonus and the cost.
 * OnClickLevelup checks the level cap and the cached counts, then sends the level-up packet.
 */
using Games.GlobeDefine;
using Games.Table;
using MessageID;
using UnityEngine;

public class GemSlotLevelupWindow : MonoBehaviour
{
    public UISprite m_GemIconLeft;
    public UISprite m_GemQualityLeft;
    public UISprite m_GemIconRight;
    public UISprite m_GemQualityRight;  //品质背景

    public UILabel m_GemSlotLevelLabelLeft;
    public UILabel m_GemSlotLevelLabelRight;

    public GameObject m_LevelList;
    public UIGrid     m_LevelGrid;
    public UIScrollView m_LevelScroll;
    public GameObject   m_LevelItem;

    public UILabel m_GemNameLabelLeft;
    public UILabel m_GemNameLabelRight;
    public UILabel m_GemAttrLabelLeft;
    public UILabel m_GemAttrLabelRight;
    public UILabel m_GemPerfectLevelLeft;
    public UILabel m_GemPerfectLevelRight;

    public GameObject m_CurrAttrGo;
    public GameObject m_NextAttrGo;
    public GameObject m_Arrow;
    
    public GameObject m_NoGemTips;
    public UILabel    m_NoGemTipsLable;

    public UILabel m_TipLabel;
    public UILabel m_CostItemLabel;
    public UILabel m_CurItemLabel;

    public UIButton m_LevelupBtn;


    // 镶嵌位置和等级
    private int m_CurGemIndex;
    private int m_EquipSlot;
    private int m_GemSlotNextLevel;

    /// <summary>
    /// The backpack count and the required count are cached by UpdateCost; OnClickLevelup compares
    /// them.
    /// </summary>
    private int m_MyConsumeCount;
    private int m_NeedConsumeCount;

    // 普通表Id 和 宝石类型ID
    private int m_CurGemId = -1;

    public int m_CurGemSlotLevel;

    private Tab_GemAttr m_TabGemAttr;
    private string m_GemAttrName;
    private int m_GemAttrValue;

    private const int COUSUME_ITEM_ID = 7001;
    /// <summary>
    /// Recomputed in Show from the consume table's row count minus one.
    /// </summary>
    public int MAX_LEVEL;
    private static GemSlotLevelupWindow m_instance = null;

    public static GemSlotLevelupWindow Instance()
    {
        return m_instance;
    }

    public void OnEnable()
    {
        m_instance = this;
    }

    /// <summary>
    /// Hides the gem icons and resets the cached gem and counts, so a reopened window does not show
    /// the previous gem.
    /// </summary>
    void OnDisable()
    {
        if (m_GemIconLeft != null)
        {
            m_GemIconLeft.gameObject.SetActive(false);
        }

        if (m_GemQualityLeft != null)
        {
            m_GemQualityLeft.gameObject.SetActive(false);
        }

        if (m_GemIconRight != null)
        {
            m_GemIconRight.gameObject.SetActive(false);
        }

        if (m_GemQualityRight != null)
        {
            m_GemQualityRight.gameObject.SetActive(false);
        }

        m_TabGemAttr = null;
        m_CurGemId = -1;
        m_MyConsumeCount = 0;

        if (m_TipLabel != null)
        {
            m_TipLabel.gameObject.SetActive(false);
        }
        m_instance = null;
    }

    /// <summary>
    /// Entry point for the window. A negative level returns before the window is activated. The
    /// target defaults to one above the current level, so a slot at level 3 first shows level 4 and
    /// its cost.
    /// </summary>
    public void Show(int nGemId, int nGemSlotLevel, int nEquipSlot, int nGemIndex)
    {
        if (nGemSlotLevel < 0)
        {
            return;
        }
        this.gameObject.SetActive(true);

        this.m_CurGemSlotLevel = nGemSlotLevel;  
        this.m_GemSlotNextLevel = this.m_CurGemSlotLevel + 1;//默认显示下级

        this.m_CurGemId = nGemId;
        this.m_EquipSlot = nEquipSlot;
        this.m_CurGemIndex = nGemIndex;

        MAX_LEVEL = TableManager.GetGemSlotConsume().Count - 1;

        this.m_GemSlotLevelLabelLeft.text = GemData.GetLevelNameByLevel(this.m_CurGemSlotLevel, MAX_LEVEL);

        UpdateCost(this.m_CurGemSlotLevel, m_GemSlotNextLevel);
        this.m_TabGemAttr = TableManager.GetGemAttrByID(nGemId, 0);

        // No attribute row means no gem is inlaid: both detail panels are hidden and the no-gem
        // tip is shown.
        if (m_TabGemAttr == null)
        {
            SetAttrVisible(false);
            m_GemQualityLeft.gameObject.SetActive(false);
            m_GemQualityRight.gameObject.SetActive(false);
        }
        else
        {
            SetAttrVisible(true);
            if (GemData.TryGetGemAttrNameAndValueById(m_TabGemAttr.Id, out m_GemAttrName, out m_GemAttrValue))
            {
                InitAttrInfo();
            }

            UpdateNextAttr(this.m_CurGemSlotLevel, this.m_GemSlotNextLevel); 
        }
    }

    private void SetAttrVisible(bool hasGem)
    {
        m_CurrAttrGo.SetActive(hasGem);
        m_NextAttrGo.SetActive(hasGem);
        m_Arrow.SetActive(hasGem);
        m_TipLabel.gameObject.SetActive(hasGem);
        m_NoGemTips.SetActive(!hasGem);
    }

    /// <summary>
    /// Fills both icons and the current-bonus text. The quality sprite name uses the item colour
    /// minus one; for example, Color 3 gives "q2".
    /// </summary>
    private void InitAttrInfo()
    {
        if (m_CurGemId != -1)
        {
            Tab_CommonItem tabCommonItem = TableManager.GetCommonItemByID(m_CurGemId, 0);
            if (tabCommonItem != null)
            {
                m_GemIconLeft.gameObject.SetActive(true);
                m_GemQualityLeft.gameObject.SetActive(true);
                m_GemIconLeft.atlas.name = tabCommonItem.Atlas;
                m_GemIconLeft.spriteName = tabCommonItem.Icon;
                m_GemQualityLeft.spriteName = "q" + (tabCommonItem.Color - 1).ToString();

                m_GemIconRight.gameObject.SetActive(true);
                m_GemQualityRight.gameObject.SetActive(true);
                m_GemIconRight.atlas.name = tabCommonItem.Atlas;
                m_GemIconRight.spriteName = tabCommonItem.Icon;
                m_GemQualityRight.spriteName = "q" + (tabCommonItem.Color - 1).ToString();
            }
        }
        else
        {
            m_GemIconLeft.gameObject.SetActive(false);
            m_GemIconRight.gameObject.SetActive(false);
        }

        this.m_GemNameLabelLeft.text = this.m_TabGemAttr.Name;
        this.m_GemNameLabelRight.text = this.m_TabGemAttr.Name;

        // The slot level is converted into the gem's effective attribute level, and that level
        // selects the bonus shown in brackets.
        int curAttrLevel = GemData.CalcRealLevelByGemSlotLevel(this.m_TabGemAttr, m_CurGemSlotLevel);
        int rgemAddNum = GemData.GetGemSlotAttrValueByLevel(m_TabGemAttr, curAttrLevel);

        m_GemAttrLabelLeft.text = m_GemAttrName + " + " + m_GemAttrValue + "[086A05FF](+" + rgemAddNum + ")[-]";
        m_GemPerfectLevelLeft.text = StrDictionary.GetClientDictionaryString("#{8734}", curAttrLevel);
    }

    /// <summary>
    /// Clamps the target into 1..MAX_LEVEL before computing its bonus; for example, with MAX_LEVEL
    /// 10, a target of 12 becomes 10.
    /// </summary>
    private void UpdateNextAttr(int nCurLevel, int nNextLevel)      // 0-MaxLevel
    {
        if (nNextLevel < 1)
        {
            nNextLevel = 1;
        }
        if (nNextLevel > MAX_LEVEL)
        {
            nNextLevel = MAX_LEVEL;
        }

        // 最后一级只屏蔽下一级的数据显示
        if(nCurLevel == MAX_LEVEL)
        {
            SetAttrVisible(false);
            m_TipLabel.gameObject.SetActive(false);
            m_NoGemTipsLable.text = StrDictionary.GetDicByID(8669);
            m_NoGemTips.SetActive(true);
            return;
        }

        int nextLevelAddNum = 0;
        int nextAttrLevel = GemData.CalcRealLevelByGemSlotLevel(this.m_TabGemAttr, nNextLevel);
        // Slot bonuses are read at index level minus one, so attribute level 1 reads index 0, and
        // level 0 keeps a bonus of 0.
        if(nextAttrLevel > 0)
        {
            nextLevelAddNum = m_TabGemAttr.GetSlotLevelbyIndex(nextAttrLevel - 1);
        }

        m_GemAttrLabelRight.text = m_GemAttrName + " + " + m_GemAttrValue + "[086A05FF](+" + nextLevelAddNum + ")[-]";
        m_GemPerfectLevelRight.text = StrDictionary.GetClientDictionaryString("#{8734}", nextAttrLevel);

        if (!m_TipLabel.gameObject.activeSelf)
        {
            m_TipLabel.gameObject.SetActive(true);
        }

        m_TipLabel.text = StrDictionary.GetClientDictionaryString("#{8620}", nextAttrLevel);
    }

    /// <summary>
    /// Uses the same clamp as UpdateNextAttr, then shows the target level name, the required count
    /// and the owned count. Both counts are stored for OnClickLevelup.
    /// </summary>
    public void UpdateCost(int nCurLevel, int nNextLevel)
    {
        if (nNextLevel < 1)
        {
            nNextLevel = 1;
        }
        if (nNextLevel > MAX_LEVEL)
        {
            nNextLevel = MAX_LEVEL;
        }

        m_GemSlotLevelLabelRight.text = GemData.GetLevelNameByLevel(nNextLevel, MAX_LEVEL);

        m_NeedConsumeCount = GemData.CalcCostGemSlotNextLevel(m_TabGemAttr, nCurLevel, nNextLevel);
        m_CostItemLabel.text = m_NeedConsumeCount.ToString();

        m_MyConsumeCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(COUSUME_ITEM_ID);
        // The owned count is shown in the [ffa8a8] colour when it is below the requirement, and in
        // white otherwise.
        if (m_MyConsumeCount < m_NeedConsumeCount)
        {
            m_CurItemLabel.text = "[ffa8a8]" + m_MyConsumeCount.ToString();
        }
        else
        {
            m_CurItemLabel.text = "[FFFFFF]" + m_MyConsumeCount.ToString();
        }
    }

    // 打开目标等级选择器
    public void OnTargetLevelClick()
    {
        if (this.m_LevelList == null)
        {
            return;
        }
        // At the cap no higher level exists, so the picker is not opened.
        if (this.m_CurGemSlotLevel == MAX_LEVEL)
        {
            return;
        }

        this.m_LevelList.SetActive(true);

        // Clears the old buttons first, so opening the picker again does not duplicate them. For
        // example, current level 3 with MAX_LEVEL 10 yields seven buttons, for levels 4 to 10.
        Utils.CleanGrid(this.m_LevelGrid.gameObject);
        for (int i = m_CurGemSlotLevel + 1; i <= MAX_LEVEL; ++i)        // 从下一级开始插入等级按钮
        {
            GameObject levelGo = AssetManager.InstantiateObjToParent(m_LevelItem, this.m_LevelGrid.transform, i.ToString());
            // Stops at the first failed instantiation or missing component, so the list can end
            // early.
            if (levelGo == null)
            {
                break;
            }

            GemSlotLevelupItem item = levelGo.GetComponent<GemSlotLevelupItem>();
            if (item == null)
            {
                break;
            }
            item.Init(i, this);
        }

        m_LevelGrid.Reposition();
        m_LevelScroll.ResetPosition();
    }

    // 目标等级选择器关闭
    public void OnTargetLevelCloseClick()
    {
        m_LevelList.SetActive(false);
    }

    // 响应目标等级选择项
    public void HandleGemSlotLevelItemClick(int nNextLevel)
    {
        OnTargetLevelCloseClick();

        this.m_GemSlotNextLevel = nNextLevel;

        // 修改下级显示的属性和所需的晶化玄石数量
        if (this.m_TabGemAttr != null)
        {
            UpdateNextAttr(this.m_CurGemSlotLevel, this.m_GemSlotNextLevel);
        }
        UpdateCost(this.m_CurGemSlotLevel, this.m_GemSlotNextLevel);
    }

    // 晶化玄石升级
    public void OnClickLevelup()
    {
        if (this.m_CurGemSlotLevel >= MAX_LEVEL)
        {
            Utils.CentreNotice("#{8669}", false);
            return;
        }

        // Uses the counts cached by the last UpdateCost, which Show or a level pick triggered.
        if (this.m_MyConsumeCount < this.m_NeedConsumeCount)
        {
            Utils.CentreNotice("#{8698}", false);
            return;
        }

        OnLevelup();
    }

    // 升级
    private void OnLevelup()
    {
        // 发送升级消息，服务器返回后，再判断是否升级
        CG_GEMSLOT_LEVELUP_PAK packet = new CG_GEMSLOT_LEVELUP_PAK();
        // The slot and index come from Show; nextLevel is either the default of current plus one
        // or the level picked in the list.
        packet.data.equipslot = this.m_EquipSlot;
        packet.data.nextLevel = this.m_GemSlotNextLevel;
        packet.data.index = this.m_CurGemIndex;

        packet.SendPacket();
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
