/*
 * Opens and fills the equipment tooltip window. ShowEquipTooltip stores the item and show type in
 * static fields and asks UIManager to show the window; the show callback then passes them to
 * ShowTooltips on the instance registered in Awake. ShowTooltips fills icon, name, price and
 * description, hands the item to the attribute, info and button children, and opens a comparison
 * panel when a matching equipped item exists. Closing runs an optional one-shot callback kept in a
 * static field.
 */
using UnityEngine;

public class EquipTipsController : MonoBehaviour
{
    public UISprite m_EquipIcon = null;		    //装备图标
    public UISprite m_Equiped = null;	        	//装备穿戴状态
    public UISprite m_ItemQualityIcon = null;	//装备颜色
    public UISprite m_EquipDisable = null;    // 不可用装备标志
    public UILabel m_EquipName = null;			//装备名字
    public UILabel m_EquipDescLabel = null;	    //装备描述
    public UILabel m_EquipPrice = null;		    //装备价格
    public EquipTipsAttr m_EquipAttr = null;	    //装备属性
    public EquipTipsInfo m_EquipInfo = null;	//装备基本信息
    public EquipTipsButton m_EquipButton = null;//装备按钮
    public GameObject m_EquipTooltips = null;	//装备TIPS
    public GameObject m_CompareEquipTooltips = null;	//装备对比TIPS
    public UIGrid m_TooltipsGrid = null;
    public UISprite m_StallSpecialSprite = null;
    public UILabel m_StallSpecialLabel = null;

    private Games.Item.Item m_Equip = null;	//装备
    public enum ShowType
    {
        UnEquiped = 1,    // 装备 穿戴
        Equiped =  2,    // 装备 卸下
        Info    = 3,     // 装备 属性
        InfoCompare = 4, // 装备 属性比较
        ChatLink = 5,    // 装备 聊天链接
        CangKuTake = 6,  // 装备 仓库 取出
        CangKuPut = 7,   // 装备 仓库 放入
        OtherView = 8,   // 装备 查看他人装备
        LinkBtn = 9,    //装备tips中链接按钮
        QianKunDaiTake = 10,
        QianKunDaiPut = 11,
        StallInfo = 12,  // 装备摆摊
        PowerUpTemplate = 13,   // 装备提升
        QianKunEXTake = 14,     //乾坤交换取出
        QianKunEXPut = 15,       //乾坤交换放入
    }
    public delegate void AfterClose();
    /// <summary>
    /// One-shot callback run after the window closes and then cleared; because it is static, it
    /// stays set across tooltips until it runs.
    /// </summary>
    public static AfterClose m_AfterClose = null;

    public static void ShowEquipTooltip(int dataId, ShowType type)
    {
        // Builds a temporary item carrying only the data id; invalid or non-equipment ids open
        // nothing.
        Games.Item.Item equip = new Games.Item.Item();
        equip.DataID = dataId;
        if (equip.IsValid() && equip.IsEquipMent())
        {
            ShowEquipTooltip(equip, type);
        }
    }

    /// <summary>
    /// Hold the request until the window is ready; a second call before the show callback
    /// overwrites them, so the later item is the one shown.
    /// </summary>
    static Games.Item.Item m_curItem = null;
    static ShowType m_curType;

    public static void ShowEquipTooltip(Games.Item.Item equip ,ShowType type = ShowType.Info, AfterClose afterFund = null)
    {
        m_curItem = equip;
        m_curType = type;
        // A null callback keeps any earlier one instead of clearing it.
        if (afterFund != null)
        {
            m_AfterClose = afterFund;
        }
        UIManager.ShowUI( UIInfo.EquipTips,OnShowEquipTip);
    }

    private static void OnShowEquipTip(bool bSuccess, object param)
    {
        // Nothing is shown if loading failed or no instance is registered.
        if (!bSuccess) return;
        if (Instance() != null)
        {
            Instance().ShowTooltips(m_curItem, m_curType);
        }
    }
    private static EquipTipsController m_Instance = null;

    public static EquipTipsController Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// The singleton is only set while this window object exists.
    /// </summary>
    void Awake() { m_Instance = this; }
    void OnDestroy() { m_Instance = null; }

    void OnClickClose()
    {
        // Closes the window and runs the after-close callback, but unlike CloseWindow it neither
        // clears the item nor hides the comparison panel.
        UIManager.CloseUI(UIInfo.EquipTips);
        if (m_AfterClose != null)
        {
            m_AfterClose();
            m_AfterClose = null;
        }
    }

    ////显示装备tooltips
    public void ShowTooltips( Games.Item.Item equip ,ShowType type)
    {
        // A null or invalid item closes the window instead of filling it.
        if (equip == null)
        {
            CloseWindow();
            return;
        }
        else
        {
            if (!equip.IsValid())
            {
                CloseWindow();
                return;
            }
        }
	    m_Equip = equip;
        m_Equip.SetIcon(m_EquipIcon);

        m_Equiped.gameObject.SetActive(m_Equip.IsEquiped());
        //装备颜色
        m_ItemQualityIcon.spriteName = m_Equip.GetColorStr();
        //装备价格
       
        m_EquipPrice.text = m_Equip.GetPrice().ToString();
        //是否可用
        m_EquipDisable.gameObject.SetActive(!m_Equip.IsFitForPlayer());

        //装备名字
        string format = m_Equip.GetName();
        // Refine and polish levels are appended, each with its own colour prefix, when above zero;
        // for example, refine level 3 adds the refine colour string and then "+3" after the name.
        if (m_Equip.CanRefine() && m_Equip.RefineLevel > 0)
        {
            format += m_Equip.GetRefineLevelColor() + "+" + m_Equip.RefineLevel;
        }
        if (m_Equip.CanPolish() && m_Equip.GetPolishLevel() > 0)
        {
            format += m_Equip.GetPolishLevelColor() + "+" + m_Equip.GetPolishLevel();
        }
        m_EquipName.text = format;
        // Items crafted by a life skill show the maker name instead of the description, except in
        // stall views.
        if (m_Equip.IsMadeByLiveSkill() && ObjManager.MainPlayer != null && type != ShowType.StallInfo)
        {
            m_EquipDescLabel.text = StrDictionary.GetClientDictionaryString("#{2859}",m_Equip.MakerName);
        }
        else
        {
            m_EquipDescLabel.text = m_Equip.GetDesc();
        }

        m_EquipAttr.Init(m_Equip,m_Equip.GetCurEquip(),type);
        m_EquipInfo.Init(m_Equip);
        m_EquipButton.Init(m_Equip,type);

        //若当前显示的是未装备的装备，且当前修炼装备栏中有相同类型的装备，则打开装备对比界面
        if(type == ShowType.UnEquiped || type == ShowType.OtherView || type == ShowType.StallInfo)
        {
            // The comparison opens for bag, other-player and stall views only when the current
            // equip for that slot is valid, using the item's equip pack index.
            if (null != m_Equip.GetCurEquip() && m_Equip.GetCurEquip().IsValid())
            {
                OpenCompare(m_Equip.GetEquipPackIndex());
            }
        }

        // The treasure label takes precedence over the valuable one; when neither applies, both
        // sprite and label are hidden.
        if (m_Equip.IsTreasureInStall)
        {
            m_StallSpecialSprite.gameObject.SetActive(true);
            m_StallSpecialLabel.gameObject.SetActive(true);
            m_StallSpecialLabel.text = StrDictionary.GetClientDictionaryString("#{3867}");
        }
        else if (m_Equip.IsValuableInStall)
        {
            m_StallSpecialSprite.gameObject.SetActive(true);
            m_StallSpecialLabel.gameObject.SetActive(true);
            m_StallSpecialLabel.text = StrDictionary.GetClientDictionaryString("#{6363}");
        }
        else
        {
            m_StallSpecialSprite.gameObject.SetActive(false);
            m_StallSpecialLabel.gameObject.SetActive(false);
        }
    }

    public void CloseWindow()
    {
        // Clears the item and hides the comparison panel before closing, then fires the one-shot
        // callback.
        m_Equip = null;
        if(m_CompareEquipTooltips.activeSelf)
        {
            CloseCompare();
        }

        UIManager.CloseUI(UIInfo.EquipTips);
        
        if (m_AfterClose != null)
        {
            m_AfterClose();
            m_AfterClose = null;
        }
    }

    private void OpenCompare(int nEquipSloct)
    {
        if(m_Equip != null )
        {
            m_CompareEquipTooltips.SetActive(true);
            if(m_CompareEquipTooltips.GetComponent<CompareEquipTipsController>() != null)
            {
                m_CompareEquipTooltips.GetComponent<CompareEquipTipsController>().ShowTooltips(nEquipSloct,m_Equip);
            }
            // The grid is told to lay out again now that the comparison panel is active.
            m_TooltipsGrid.repositionNow = true;
        }
    }

    private void CloseCompare()
    {
        m_CompareEquipTooltips.SetActive(false);
        m_TooltipsGrid.repositionNow = true;
        // Both the tooltip and the grid return to the local origin once the panel is hidden.
        m_EquipTooltips.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
        m_TooltipsGrid.gameObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
    }
}
