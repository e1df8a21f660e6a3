/*
 * Drives the gem panel of an equipment-enhancement screen: the player picks an equipment slot,
 * then one of its gem sockets, then a gem from a grid built from the backpack, and sends put or
 * take packets. Selection state lives in m_CurSelectEquipIndex (a UIIndex position, not an equip
 * pack slot), m_CurSelectGemIndex and m_CurSelectGemItem, and every refresh method reads them
 * through GetEquipPackSlot. OnEnable resets that state, subscribes the refresh methods to
 * PlayerData pack-change delegates, builds the whole panel and then honours a jump request left in
 * PlayerDataPool. The same PlayerDataPool fields are written before leaving for the shop so the
 * panel can restore its selection on return. Gem-set bonuses for three and four matching gems are
 * computed from the GemSetAttr table and cached as tooltip text.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;
using Table = Games.Table;

/// <summary>
/// Static singleton MonoBehaviour whose public click handlers are bound to the panel's buttons and
/// whose Update methods are also called as pack-change delegates.
/// </summary>
public class GemLogic : MonoBehaviour
{
    /// <summary>
    /// Gem count a three-gem set needs; UpdateGemSetAttr also uses it to pick GemSetAttr rows by
    /// their GemNum and to choose which cached tooltip string to fill.
    /// </summary>
    private const int GEM_3SLOTSET_NUM = 3;
    /// <summary>
    /// Gem count a four-gem set needs, used the same way as the three-gem constant.
    /// </summary>
    private const int GEM_4SLOTSET_NUM = 4;

    /// <summary>
    /// GemItem components created in the grid by the last UpdateGemItem; OnClickGemItem walks it to
    /// move the highlight and OnClickCompound treats an empty list as having no gems to combine.
    /// </summary>
    private List<GemItem> m_GemItemObjects = new List<GemItem>();

    /// <summary>
    /// Positions of the equipment buttons in the UI, used as indexes into m_EquipSlot and
    /// m_LittleGemIcon; GetEquipPackSlot and GetEquipUIIindex convert to and from EquipPackSlot
    /// values.
    /// </summary>
    public enum UIIndex
    {
        RING = 0,
        NECKLACE,
        AMULET,
        JADE,
        WEAPON,
        HAT,
        ARMOR,
        PANTS,
        GLOVE,
        SHOES,
        MAX
    };

    /// <summary>
    /// Equipment buttons indexed by UIIndex; null entries are skipped by every loop over this
    /// array.
    /// </summary>
    public KnapsackItem[] m_EquipSlot;

    public GameObject[] m_GemSlot;

    /// <summary>
    /// One entry per gem socket; UpdateGemSlot only touches indexes below the length of the
    /// shortest of the socket arrays it loops over.
    /// </summary>
    public KnapsackItem[] m_GemSlotItem;

    public UILabel[] m_GemNameLabel;

    public UILabel[] m_GemAttrLabel;

    public UISprite[] m_GemAddSprite;

    public UISprite[] m_GemOpenSlotSprite;

    public UISprite[] m_GemSlotSelectSprite;

    public GameObject[] m_GemSlotBGOpen;

    public GameObject[] m_GemSlotBGClose;

    public UILabel[] m_GemSlotLevelLabel;

    public UIButton[] m_GemSlotLevelBtn;

    public UISprite[] m_GemSlotLevelSprite;

    public GameObject[] m_GemSlotLevelPerfectGo;

    public UILabel m_CostLabel;

    public UIGrid m_GemItemGrid;

    public GemItem m_GemItem;

    public UIButton m_PutButton;

    public UIButton m_TakeButton;

    public UIButton m_OpenSlotButton;

    public GameObject m_LevelUpObject;

    public GameObject m_CompoundObject;

    public UILabel m_DefaultLabel;

    public LittleGemItem[] m_LittleGemIcon;

    public UISprite m_3SlotGemSetAttrDisable;

    public UISprite m_4SlotGemSetAttrDisable;

    public UILabel m_3SlotGemSetAttrLevel;

    public UILabel m_4SlotGemSetAttrLevel;

    public UILabel m_3SlotGemSetAttrCondition;

    public UILabel m_4SlotGemSetAttrCondition;

    public GameObject m_GemSetAttrTips;

    public UILabel m_GemSetAttrTotalLable;

    public GameObject m_3SlotGemSetObject;

    public GameObject m_4SlotGemSetObject;

    /// <summary>
    /// Lock icons shown on the gem sockets while the main player is below the configured gem
    /// opening level.
    /// </summary>
    public UISprite[] m_GemOpenSlotLevelLockSprite;

    /// <summary>
    /// Objects shown or hidden together according to the equip-gem switch in the game config.
    /// </summary>
    public GameObject[] m_EquipSlotForEquipGem;

    public UISprite m_3SlotGemSetTipsRed;

    public UISprite m_4SlotGemSetTipsRed;

    public UISprite m_4SlotGemFirstRed;    // 第四行第一个宝石槽红点
    public GemSlotLevelupWindow m_GemSlotLevelupWindow;
    /// <summary>
    /// Selected equipment as a UIIndex position; reset to RING on every OnEnable.
    /// </summary>
    private int m_CurSelectEquipIndex;
    /// <summary>
    /// Selected gem socket index, starting at 0; also sent as the socket index in put and take
    /// packets.
    /// </summary>
    public int m_CurSelectGemIndex;

    /// <summary>
    /// Tooltip text built by JoinGemAttrTotalString and shown by OnClickOpen3SlotGemAttrTips.
    /// </summary>
    private string m_3SlotTotalString = string.Empty;
    private string m_4SlotTotalString = string.Empty;
    /// <summary>
    /// Gem chosen in the grid; cleared on OnEnable and after a put request so a stale gem is not
    /// sent again.
    /// </summary>
    public Item m_CurSelectGemItem;


    #region Instance
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null before the panel wakes or
    /// after it is destroyed.
    /// </summary>
    private static GemLogic m_Instance = null;
    public static GemLogic Instance()
    {
        return m_Instance;
    }
    #endregion

    private void Awake()
    {
        m_Instance = this;
    }

    // Use this for initialization
    void OnEnable()
    {
        // Selection goes back to the ring and the first socket each time the panel opens, before
        // InitInfo uses these values.
        m_CurSelectEquipIndex = (int)UIIndex.RING;
        m_CurSelectGemIndex = 0;
        m_CurSelectGemItem = null;

        // Paired with the removals in OnDisable so each enable adds exactly one handler of each
        // kind and pack changes stop refreshing a hidden panel.
        PlayerData.delegateBackPackItemChanged += UpdateGemItem;
        PlayerData.delegateBackPackItemChanged += UpdateGemSlot;
        PlayerData.delegateEquipPackItemChanged += UpdateEquipSlot;

        // Both sub-panels start closed; the GEM_LEVELUP jump below may reopen the level-up one.
        CloseLevelUp();
        CloseCompound();

        // Registers this panel as the controller's gem tab so the controller can reach it while it
        // is shown.
        if (EquipIntensityController.Instance() != null)
        {
            //this is default button for open, set the gem pointer to this
            EquipIntensityController.Instance().Gem = this;
            EquipIntensityController.Instance().CurSelectTab = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
        }

        //宝石槽升级开关控制
        bool isOpenGemSlotLeveup = Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenGemSlotLevelup;
        // Shows either the open or the closed socket background and the slot level label and
        // button by the slot-levelup switch; the loop stops at the shortest of the four arrays it
        // checks.
        for (int i = 0; i < m_GemSlotBGClose.Length && i < m_GemSlotBGOpen.Length && i < m_GemSlotLevelLabel.Length && i < m_GemSlotLevelBtn.Length; i++)
        {
            m_GemSlotBGClose[i].SetActive(!isOpenGemSlotLeveup);
            m_GemSlotBGOpen[i].SetActive(isOpenGemSlotLeveup);
            m_GemSlotLevelLabel[i].gameObject.SetActive(isOpenGemSlotLeveup);
            m_GemSlotLevelBtn[i].gameObject.SetActive(isOpenGemSlotLeveup);
            m_GemSlotLevelPerfectGo[i].SetActive(false);
        }

        // Builds the panel with the default selection before any jump request changes it, so the
        // jump calls below refresh an already filled panel.
        InitInfo();

        // Jump from another screen: a held gem selects a socket that fits it, an equipment item
        // selects its equipment slot, and with no item mEIParam1 and mEIParam2 give an equip pack
        // slot and socket index, which are then reset to -1.
        if (GameManager.PlayerDataPool.mEIGemType == EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN)
        {
            // from package,jump to here
            if (GameManager.PlayerDataPool.mEIEquip != null)
            {
                // GetSlotFitForGem fills equipSlot and gemIndex through its ref arguments;
                // ChooseSlotAndItem then selects slot, socket and the gem in that order.
                if (GameManager.PlayerDataPool.mEIEquip.IsGem())
                {
                    int equipSlot = 0;
                    int gemIndex = 0;
                    GemData.GetSlotFitForGem(GameManager.PlayerDataPool.mEIEquip, ref equipSlot, ref gemIndex);

                    ChooseSlotAndItem(GameManager.PlayerDataPool.mEIEquip, equipSlot, gemIndex);
                    GameManager.PlayerDataPool.mEIEquip = null;
                }
                else if (GameManager.PlayerDataPool.mEIEquip.IsEquipMent())
                {
                    // The pack index is an EquipPackSlot value and must be turned into a UIIndex
                    // before OnClickEquipSlot stores it.
                    int equipIndex = GameManager.PlayerDataPool.mEIEquip.GetEquipPackIndex();
                    OnClickEquipSlot(GetEquipUIIindex(equipIndex));
                    GameManager.PlayerDataPool.mEIEquip = null;
                }
            }
            else
            {
                int equipIndex = GameManager.PlayerDataPool.mEIParam1;
                int gemIndex = GameManager.PlayerDataPool.mEIParam2;

                OnClickEquipSlot(GetEquipUIIindex(equipIndex));
                OnClickGemSlot(gemIndex);

                GameManager.PlayerDataPool.mEIParam1 = -1;
                GameManager.PlayerDataPool.mEIParam2 = -1;
            }
            
        }
        // Level-up jump: selects the slot and socket from the stored params and opens the level-up
        // panel, which OnClickLevelUp only does when a gem is present and below the max level.
        if (GameManager.PlayerDataPool.mEIGemType == EquipIntensityController.TAB_GEM_TYPE.GEM_LEVELUP)
        {
            int equipIndex = GameManager.PlayerDataPool.mEIParam1;
            int gemIndex = GameManager.PlayerDataPool.mEIParam2;

            OnClickEquipSlot(GetEquipUIIindex(equipIndex));
            OnClickGemSlot(gemIndex);
            OnClickLevelUp();
        }

        // The jump request is consumed here so the next OnEnable starts with the default
        // selection.
        GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_INVALID;

        // Gem-set displays follow the gem-set switch in the game config.
        m_3SlotGemSetObject.gameObject.SetActive(GlobeVar._GameConfig.m_bIsOpenGemSet);
        m_4SlotGemSetObject.gameObject.SetActive(GlobeVar._GameConfig.m_bIsOpenGemSet);
        UpdateGemSetRedPoint();
        Update4SlotGemFirstRed();
    }

    /// <summary>
    /// Removes the handlers added in OnEnable; without this a disabled panel would keep refreshing
    /// on pack changes.
    /// </summary>
    void OnDisable()
    {
        PlayerData.delegateBackPackItemChanged -= UpdateGemItem;
        PlayerData.delegateBackPackItemChanged -= UpdateGemSlot;
        PlayerData.delegateEquipPackItemChanged -= UpdateEquipSlot;
    }

    /// <summary>
    /// Clears the singleton so Instance() does not hand out a destroyed object.
    /// </summary>
    void OnDestroy()
    {
        m_Instance = null;
    }

    // init gem info
    public void InitInfo()
    {
        // Refreshes equipment, sockets and grid, then re-runs both selection handlers so
        // highlights, cost and buttons match the stored selection.
        UpdateEquipSlot();

        UpdateGemSlot();

        UpdateGemItem();

        //update select
        OnClickEquipSlot(m_CurSelectEquipIndex);
        OnClickGemSlot(m_CurSelectGemIndex);
    }

    public void UpdateEquipSlot()
    {
        ItemPack pack = GameManager.PlayerDataPool.EquipPack;

        if (pack != null)
        {
            for (int i = 0; i < m_EquipSlot.Length && i < m_LittleGemIcon.Length; i++)
            {
                if (m_EquipSlot[i] != null)
                {
                    m_LittleGemIcon[i].InitInfo(GetEquipPackSlot(i));

                    m_EquipSlot[i].Init_Empty(GetEquipSlotCallBack(i));	
                }
            }

            // update slot select
            UpdateEquipSlotSelect();
        }

        // 控制开启等级
        if (ObjManager.MainPlayer != null)
        {
            if (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_OpenEquipGemLevel)
            {
                for (int i = 0; i < m_GemOpenSlotLevelLockSprite.Length; i++)
                {
                    if (m_GemOpenSlotLevelLockSprite[i] != null)
                    {
                        m_GemOpenSlotLevelLockSprite[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_GemOpenSlotLevelLockSprite.Length; i++)
                {
                    if (m_GemOpenSlotLevelLockSprite[i] != null)
                    {
                        m_GemOpenSlotLevelLockSprite[i].gameObject.SetActive(true);
                    }
                }
            }
        }

        if (GlobeVar._GameConfig.m_IsOpenEquipGem)
        {
            for (int i = 0; i < m_EquipSlotForEquipGem.Length; i++)
            {
                if (m_EquipSlotForEquipGem[i] != null)
                {
                    m_EquipSlotForEquipGem[i].SetActive(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_EquipSlotForEquipGem.Length; i++)
            {
                if (m_EquipSlotForEquipGem[i] != null)
                {
                    m_EquipSlotForEquipGem[i].SetActive(false);
                }
            }
        }

    }

    // update gem slot
    public void UpdateGemSlot()
    {
        // The selected UIIndex is turned into an equip pack slot here; every GemData query below
        // uses that slot value.
        GemData gemData = GameManager.PlayerDataPool.GemData;
        int equipSlot = GetEquipPackSlot(m_CurSelectEquipIndex);

        // The loop stops at the shortest of the ten socket arrays, so a socket index beyond any of
        // them is left untouched.
        for (int i = 0; i < m_GemSlotItem.Length && i < m_GemNameLabel.Length &&
            i < m_GemAttrLabel.Length && i < m_GemAddSprite.Length &&
            i < m_GemOpenSlotSprite.Length && i < m_GemSlot.Length &&
            i < m_GemSlotLevelLabel.Length && i < m_GemSlotLevelBtn.Length &&
            i < m_GemSlotLevelSprite.Length && i < m_GemSlotLevelPerfectGo.Length; i++)
        {
            int gemSlotLevel = gemData.GetGemSlotLevel(equipSlot, i);
            // A level of one less than the GemSlotConsume table's row count is treated as the top
            // level and gets a dictionary string instead of the number; OnClickGemSlotLevelup
            // stops at the same bound.
            if (gemSlotLevel == TableManager.GetGemSlotConsume().Count - 1)
            {
                m_GemSlotLevelLabel[i].text = StrDictionary.GetDicByID(6305);
            }
            else
            {
                m_GemSlotLevelLabel[i].text = gemSlotLevel.ToString();
            }

            // Three socket states: open with a gem, open and empty, or locked by level; each
            // branch sets the same set of widgets so nothing is left over from the previous
            // equipment slot.
            if (GemData.IsGemIndexLevelOpen(equipSlot, i))
            {
                m_GemSlotLevelBtn[i].enabled = true;
                Utils.FadeToGray(false, m_GemSlotLevelSprite[i].gameObject);

                int gemId = gemData.GetGemId(equipSlot, i);

                int priSlotLevel = gemData.GetGemSlotLevel(equipSlot, i);
                // GetGemId returns -1 for an empty socket, which chooses the empty-socket branch.
                if (gemId != -1)
                {
                    int priGemLevel = GemData.GetGemLevel(gemId);
                    if (GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
                    {
                        // The perfect marker appears only when the gem's level equals the socket's
                        // level, e.g. a level 5 gem in a level 5 socket; it is only changed while
                        // slot levelup is enabled.
                        bool isPerfect = (priGemLevel == priSlotLevel);
                        m_GemSlotLevelPerfectGo[i].SetActive(isPerfect);
                    }

                    // The socket shows the equipped gem through an Item built from its table id
                    // alone and marked bound, not through a backpack item.
                    Item tempItem = new Item();
                    tempItem.DataID = gemId;
                    tempItem.Bind = true;     //fake a item to show gem on slot

                    m_GemSlotItem[i].Init_Item(tempItem, KnapsackItem.ClickOpenInfoTips, false,
                        string.Empty, false, false, false);

                    m_GemNameLabel[i].text = tempItem.GetName();

                    if (GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
                    {
                        m_GemAttrLabel[i].text = GemData.GetGemAndSlotAttrString(gemId, priSlotLevel); 
                    }
                    else
                    {
                        m_GemAttrLabel[i].text = GemData.GetGemAttrString(gemId);
                    }
                    m_GemAddSprite[i].gameObject.SetActive(false);
                    m_GemOpenSlotSprite[i].gameObject.SetActive(false);

                    m_GemSlot[i].SetActive(true);
                }
                else
                {
                    m_GemSlotLevelPerfectGo[i].SetActive(false);

                    // An empty socket shows the add icon and prompt only when the player holds a
                    // gem that fits this equipment slot; otherwise its labels are blanked.
                    if (GemData.HasGemFitForSlot(equipSlot))
                    {
                        m_GemSlotItem[i].Init_Empty(null);
                        m_GemNameLabel[i].text = StrDictionary.GetClientDictionaryString("#{1842}");
                        // "空宝石槽
                        m_GemAttrLabel[i].text = string.Empty;
                        m_GemAddSprite[i].gameObject.SetActive(true);
                        m_GemOpenSlotSprite[i].gameObject.SetActive(false);

                        m_GemSlot[i].SetActive(true);
                    }
                    else
                    {
                        m_GemSlotItem[i].Init_Empty(null);
                        m_GemNameLabel[i].text = string.Empty;
                        m_GemAttrLabel[i].text = string.Empty;
                        m_GemAddSprite[i].gameObject.SetActive(false);
                        m_GemOpenSlotSprite[i].gameObject.SetActive(false);

                        m_GemSlot[i].SetActive(true);
                    }
                }
            }
            else
            {
                // A locked socket shows the level that opens it, using the level name helper for
                // the text.
                int openLevel = GemData.GetGemOpenLevelByIndex(equipSlot, i);

                int samsaraCount = 0;
                int level = 0;
                // CalcSamsaraCount splits the opening level through its ref arguments; a nonzero
                // samsaraCount with the samsara display switch off swaps the name label for
                // another dictionary string.
                Utils.CalcSamsara(openLevel, ref samsaraCount, ref level);

                string openLevelNeedName = Utils.GetLevelName(openLevel);

                m_GemSlotItem[i].Init_Lock(null);
                m_GemNameLabel[i].text = StrDictionary.GetClientDictionaryString("#{1841}", openLevelNeedName);
                m_GemAttrLabel[i].text = string.Empty;
                m_GemAddSprite[i].gameObject.SetActive(false);
                m_GemOpenSlotSprite[i].gameObject.SetActive(false);
                m_GemSlotLevelPerfectGo[i].SetActive(false);

                if (samsaraCount > 0 && !GlobeVar._GameConfig.m_bOpenSamsaraShow)
                {
                    m_GemNameLabel[i].text = StrDictionary.GetClientDictionaryString("#{5757}");
                }

                // Locked sockets cannot be levelled up, so the level button is disabled and its
                // sprite grayed.
                m_GemSlotLevelBtn[i].enabled = false;
                Utils.FadeToGray(true, m_GemSlotLevelSprite[i].gameObject);
            }
        }

        // Highlight and gem-set bonuses depend on the sockets just redrawn, so they are refreshed
        // after the loop.
        UpdateGemSlotSelect();
        UpdateGemSetAttr();
    }

    /// <summary>
    /// Finds, for three-gem and four-gem sets, the highest set level the selected equipment
    /// reaches, shows it or the lowest level not yet reached, and rebuilds the tooltip text for
    /// both.
    /// </summary>
    public void UpdateGemSetAttr()
    {
        int equipslot = GetSelectEquipSlot();

        Dictionary<int, int> gemSetAttr3Dictionary = new Dictionary<int, int>();
        Dictionary<int, int> gemSetAttr4Dictionary = new Dictionary<int, int>();

        // Only the first row of each table entry is read; rows for other equipment slots are
        // skipped and the rest go into the three-gem or four-gem map keyed by Id, so two entries
        // whose first row shares an Id would make Add throw.
        foreach (KeyValuePair<int, List<Table.Tab_GemSetAttr>> gemSetAttr in Games.Table.TableManager.GetGemSetAttr())
        {
            if  (gemSetAttr.Value.Count > 0 && gemSetAttr.Value[0].EquipSlot == equipslot)
            {
                if (gemSetAttr.Value[0].GemNum == GEM_3SLOTSET_NUM)
                {
                    gemSetAttr3Dictionary.Add(gemSetAttr.Value[0].Id, gemSetAttr.Value[0].GemLevel);
                }
                else if (gemSetAttr.Value[0].GemNum == GEM_4SLOTSET_NUM)
                {
                    gemSetAttr4Dictionary.Add(gemSetAttr.Value[0].Id, gemSetAttr.Value[0].GemLevel);
                }
            }
        }

        // Ordered by required gem level ascending, so First() below gives the lowest set level and
        // the tooltip lists levels from low to high.
        Dictionary<int, int> gemSetAttr3DictionarySorted = gemSetAttr3Dictionary.OrderBy(p => p.Value).ToDictionary(o => o.Key, p => p.Value);
        Dictionary<int, int> gemSetAttr4DictionarySorted = gemSetAttr4Dictionary.OrderBy(p => p.Value).ToDictionary(o => o.Key, p => p.Value);

        int gemSetAttr3TabId = -1;
        int gemSetAttr3Level = 0;
        int gemSetAttr4TabId = -1;
        int gemSetAttr4Level = 0;

        // Keeps the highest level whose condition holds: with set levels 3, 5 and 7 and three gems
        // at level 5 or above but only two at 7, levels 3 and 5 pass and 5 is kept; none passing
        // leaves id -1 and level 0.
        foreach (KeyValuePair<int, int> gemSetAttr in gemSetAttr3DictionarySorted)
        {
            if (GemData.GemCountGreaterLevel(equipslot, gemSetAttr.Value) >= GEM_3SLOTSET_NUM && gemSetAttr.Value > gemSetAttr3Level)
            {
                gemSetAttr3TabId = gemSetAttr.Key;
                gemSetAttr3Level = gemSetAttr.Value;
            }
        }

        foreach (KeyValuePair<int, int> gemSetAttr in gemSetAttr4DictionarySorted)
        {
            if (GemData.GemCountGreaterLevel(equipslot, gemSetAttr.Value) >= GEM_4SLOTSET_NUM && gemSetAttr.Value > gemSetAttr4Level)
            {
                gemSetAttr4TabId = gemSetAttr.Key;
                gemSetAttr4Level = gemSetAttr.Value;
            }
        }

        // When a set is active the disabled overlay is hidden and the reached level is shown in
        // normal text.
        if (gemSetAttr3TabId >= 0 && gemSetAttr3Level > 0)
        {
            m_3SlotGemSetAttrDisable.gameObject.SetActive(false);
            SetGemSetShortLabel(m_3SlotGemSetAttrLevel, m_3SlotGemSetAttrCondition, GEM_3SLOTSET_NUM, gemSetAttr3Level, true);
        }
        else
        {
            m_3SlotGemSetAttrDisable.gameObject.SetActive(true);
            m_3SlotGemSetAttrLevel.text = string.Empty;
            m_3SlotGemSetAttrCondition.text = string.Empty;
            // With no active set the overlay stays on and the labels show the lowest set level as
            // a gray target; if the table has no rows for this slot both labels stay empty.
            if (gemSetAttr3DictionarySorted.Count > 0)
            {
                int gemSetAttrLev = gemSetAttr3DictionarySorted.First().Value;
                SetGemSetShortLabel(m_3SlotGemSetAttrLevel, m_3SlotGemSetAttrCondition, GEM_3SLOTSET_NUM, gemSetAttrLev, false);
            }
        }

        if (gemSetAttr4TabId >= 0 && gemSetAttr4Level > 0)
        {
            m_4SlotGemSetAttrDisable.gameObject.SetActive(false);
            SetGemSetShortLabel(m_4SlotGemSetAttrLevel, m_4SlotGemSetAttrCondition, GEM_4SLOTSET_NUM, gemSetAttr4Level, true);
        }
        else
        {
            m_4SlotGemSetAttrDisable.gameObject.SetActive(true);
            m_4SlotGemSetAttrLevel.text = string.Empty;
            m_4SlotGemSetAttrCondition.text = string.Empty;
            if (gemSetAttr4DictionarySorted.Count > 0)
            {
                int gemSetAttrLev = gemSetAttr4DictionarySorted.First().Value;
                SetGemSetShortLabel(m_4SlotGemSetAttrLevel, m_4SlotGemSetAttrCondition, GEM_4SLOTSET_NUM, gemSetAttrLev, false);
            }
        }

        // Both tooltip strings are rebuilt with the active level so the tips buttons show entries
        // matching the current equipment.
        JoinGemAttrTotalString(gemSetAttr3DictionarySorted, gemSetAttr3Level, GEM_3SLOTSET_NUM);
        JoinGemAttrTotalString(gemSetAttr4DictionarySorted, gemSetAttr4Level, GEM_4SLOTSET_NUM);
    }

    // update gem item
    public void UpdateGemItem()
    {
        // Rebuilds the gem grid from scratch; the GemItem list is cleared first so it never holds
        // items of a destroyed grid.
        m_GemItemObjects.Clear();

        m_GemItemGrid.gameObject.SetActive(true);
        Utils.CleanGrid(m_GemItemGrid.gameObject);

        ItemPack backPack = GameManager.PlayerDataPool.BackPack;

        // Only valuables of the gemstone type are taken from the backpack.
        List<Item> listItems = ItemTool.ItemFilter(backPack, (int)Games.GlobeDefine.PackType.PACK_VALUABLES,
            (int)Table.ItemDefine.ValuablesType.VALUABLES_JEMSTONE);

        // The sort runs before the insertion so InsertHighPriorityGem reads the first eligible
        // held gem's priority from the sorted list.
        SortGemItemByPriority(listItems, GetEquipPackSlot(m_CurSelectEquipIndex));

        // May put one gem the player does not hold at index 0, ahead of every held gem.
        InsertHighPriorityGem(listItems, GetEquipPackSlot(m_CurSelectEquipIndex));

        bool isRecommendSet = true;  //标记为需推荐的宝石,设为true时需变成持有优先级的宝石(排除已有属性的宝石)

        for (int i = 0; i < listItems.Count; i++)
        {
            Item tempItem = listItems[i];
            // Only gems whose type matches the selected equipment slot get a grid entry; others
            // stay in the list but are not shown.
            if (tempItem != null && tempItem.IsValid() && tempItem.GetGemType() == GemData.GetSlotGemType(GetEquipPackSlot(m_CurSelectEquipIndex)))
            {
                // Names are i + 1000, so for fewer than 9000 entries all names have four digits
                // and sort as text in list order.
                GameObject tempObj = AssetManager.InstantiateObjToParent(m_GemItem.gameObject,
                    m_GemItemGrid.gameObject.transform, (i + 1000).ToString());

                if (tempObj != null)
                {
                    GemItem gemItem = tempObj.GetComponent<GemItem>();
                    if (gemItem != null)
                    {
                        gemItem.InitInfo(tempItem, GemItem.TYPE.MAIN);
                        m_GemItemObjects.Add(gemItem);

                        //排除已有属性的宝石,寻找第一个该类型持有优先级最高的宝石设为推荐
                        if (isRecommendSet && !GemData.HaveSameAttrGem(GetEquipPackSlot(m_CurSelectEquipIndex), tempItem.DataID))
                        {
                            // Only the first created entry can be recommended, and only if no gem
                            // with the same attribute is already on the equipment: with an empty
                            // socket it needs a priority above 0, otherwise a priority above that
                            // of the gem in the selected socket.
                            int curGemId = GetCurSelectGemSlotId();
                            if (curGemId == -1)     //没有宝石装配
                            {
                                if (tempItem.GetGemPriority() > 0)      //适合输出
                                {
                                    gemItem.SetRecommend(true);
                                }
                            }
                            else
                            {
                                Item curGemItem = new Item();
                                curGemItem.DataID = curGemId;

                                if (curGemItem.GetGemPriority() < tempItem.GetGemPriority())    //持有优先级高于已装配物品
                                {
                                    gemItem.SetRecommend(true);
                                }
                            }
                        }
                        // Cleared after the first created entry whether or not it was recommended,
                        // so later entries are never considered.
                        isRecommendSet = false;

                        //有相同属性的宝石置灰
                        if (GemData.HaveSameAttrGem(GetEquipPackSlot(m_CurSelectEquipIndex), tempItem.DataID))
                        {
                            // Gems sharing an attribute with one already on this equipment stay in
                            // the grid but are grayed.
                            Utils.FadeToGray(true, gemItem.gameObject);
                        }
                        else
                        {
                            Utils.FadeToGray(false, gemItem.gameObject);
                        }
                    }
                }
            }
        }

        m_GemItemGrid.Reposition();

        // The default label with a dictionary message appears when no gem entry was created.
        if (m_GemItemObjects.Count > 0)
        {
            m_DefaultLabel.gameObject.SetActive(false);
        }
        else
        {
            m_DefaultLabel.gameObject.SetActive(true);
            m_DefaultLabel.text = StrDictionary.GetClientDictionaryString("#{2451}");
        }
    }

    // update gem Item order by priority 
    public void SortGemItemByPriority(List<Item> gemList, int equipSlot)
    {
        // Gems sharing an attribute with one already on the equipment go after the others; the
        // rest are ordered by descending priority, e.g. priorities 3 and 7 give 7 first.
        gemList.Sort(delegate(Item x, Item y)
        {
            if (GemData.HaveSameAttrGem(equipSlot, x.DataID))
            {
                return 1;
            }
            if (GemData.HaveSameAttrGem(equipSlot, y.DataID))
            {
                return -1;
            }

            return y.GetGemPriority().CompareTo(x.GetGemPriority());
        }
        );
    }

    // compare with Gem of equip slot with max priority,insert gem with higher one
    public void InsertHighPriorityGem(List<Item> gemList, int equipSlot)
    {
        // Needs the main player's profession to read table priorities, so without a player the
        // list is left as sorted.
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // Priority of the first held gem of the right type with no shared attribute, or 0 when
        // there is none.
        int firstPriority = 0;  //first valid one's priority
        for (int i = 0; i < gemList.Count; i++)
        {
            if (gemList[i] != null
                && gemList[i].GetGemType() == GemData.GetSlotGemType(equipSlot)
                && !GemData.HaveSameAttrGem(equipSlot, gemList[i].DataID))
            {
                firstPriority = gemList[i].GetGemPriority();
                break;
            }
        }

        int professionIdex = ObjManager.MainPlayer.Profession;
        int curGemId = GetCurSelectGemSlotId();

        // Priorities of level 1 gems only, taken for the player's profession from the GemAttr
        // table, including gems that are not in the backpack.
        Dictionary<int, int> gemIdPriorites = new Dictionary<int, int>();

        foreach (KeyValuePair<int, List<Table.Tab_GemAttr>> tabGemAttr in Games.Table.TableManager.GetGemAttr())
        {
            if (tabGemAttr.Value.Count > 0 && tabGemAttr.Value[0].Level == 1)
            {
                int gemId = tabGemAttr.Value[0].Id;

                int priority = tabGemAttr.Value[0].GetPrioritybyIndex(professionIdex);    //including gem(valuable) which
                gemIdPriorites.Add(gemId, priority);    //player cannot get
            }
        }

        //sort
        gemIdPriorites = gemIdPriorites.OrderByDescending(p => p.Value).ToDictionary(o => o.Key, p => p.Value);

        // Walks table gems from highest priority down and inserts the first eligible one at index
        // 0, then stops; e.g. with the first held gem at 5 and the socket gem at 6, a table gem at
        // 8 is inserted but one at 6 is not.
        foreach (KeyValuePair<int, int> item in gemIdPriorites)
        {
            Item gemItem = new Item();
            gemItem.DataID = item.Key;


            if (gemItem.GetGemType() == GemData.GetSlotGemType(equipSlot)
             && !GemData.HaveSameAttrGem(equipSlot, item.Key))
            {
                if (curGemId == -1)   //无宝石装配
                {
                    if (item.Value > 0
                        && item.Value > firstPriority)    //适合输出且优于第一个持有宝石
                    {
                        gemList.Insert(0, gemItem);
                        break;
                    }
                }
                else
                {
                    Item curGemItem = new Item();
                    curGemItem.DataID = curGemId;

                    if (item.Value > curGemItem.GetGemPriority()
                        && item.Value > firstPriority)      //优于已装配宝石且优于第一个持有宝石
                    {
                        gemList.Insert(0, gemItem);
                        break;
                    }
                }                
            }
        }
    }

    // update equip slot select
    public void UpdateEquipSlotSelect()
    {
        // Highlights the button at m_CurSelectEquipIndex and clears the others, skipping null
        // buttons.
        for (int i = 0; i < m_EquipSlot.Length; i++)
        {
            if (m_EquipSlot[i] != null)
            {
                if (i == m_CurSelectEquipIndex)
                {
                    m_EquipSlot[i].SelectItem(true);
                }
                else
                {
                    m_EquipSlot[i].SelectItem(false);
                }
            }
        }
    }

    /// <summary>
    /// Shows only the selection frame at m_CurSelectGemIndex; an index outside the array shows
    /// none.
    /// </summary>
    public void UpdateGemSlotSelect()
    {
        for (int i = 0; i < m_GemSlotSelectSprite.Length; i++)
        {
            if (m_GemSlotSelectSprite[i] != null)
            {
                if (i == m_CurSelectGemIndex)
                {
                    m_GemSlotSelectSprite[i].gameObject.SetActive(true);
                }
                else
                {
                    m_GemSlotSelectSprite[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Shows the take cost when the selected socket holds a gem and the put cost when it is empty;
    /// the cost row id is the socket index plus one, and a missing row blanks the label.
    /// </summary>
    public void UpdateNeedCost()
    {
        int equipSlot = GetEquipPackSlot(m_CurSelectEquipIndex);
        int gemIndex = m_CurSelectGemIndex;
        int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, gemIndex);

        Table.Tab_GemOpConsume tabCost = Games.Table.TableManager.GetGemOpConsumeByID(m_CurSelectGemIndex + 1, 0);
        if (tabCost != null)
        {
            if (gemId != -1)
            {
                m_CostLabel.text = StrDictionary.GetClientDictionaryString("#{1852}", tabCost.TakeSCoin);
            }
            else
            {
                m_CostLabel.text = StrDictionary.GetClientDictionaryString("#{1843}", tabCost.PutSCoin);
            }
        }
        else
        {
            m_CostLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Shows take for a filled socket and put for an empty one; both branches hide the open-slot
    /// button.
    /// </summary>
    public void UpdateButonShow()
    {
        int equipSlot = GetEquipPackSlot(m_CurSelectEquipIndex);
        int gemIndex = m_CurSelectGemIndex;
        int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, gemIndex);
        if (gemId != -1)
        {
            m_PutButton.gameObject.SetActive(false);
            m_TakeButton.gameObject.SetActive(true);
            m_OpenSlotButton.gameObject.SetActive(false);
        }
        else
        {
            m_PutButton.gameObject.SetActive(true);
            m_TakeButton.gameObject.SetActive(false);
            m_OpenSlotButton.gameObject.SetActive(false);
        }
    }

    // 获取当前选中的宝石槽中物品
    public int GetCurSelectGemSlotId()
    {
        // Returns the table id of the gem in the selected socket, or -1 when it is empty;
        // recommendation and level-up checks rely on that -1.
        int equipSlot = GetEquipPackSlot(m_CurSelectEquipIndex);
        int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, m_CurSelectGemIndex);

        return gemId;
    }

    public int GetSelectEquipSlot()
    {
        return GetEquipPackSlot(m_CurSelectEquipIndex);
    }

    public int GetSelectGemIndex()
    {
        return m_CurSelectGemIndex;
    }

    /////////////////////////static tool function/////////////////////////////

    public static int GetEquipPackSlot(int index)
    {
        // Maps a UIIndex position to its EquipPackSlot value; MAX and any unknown value fall back
        // to the weapon slot.
        switch ((UIIndex)index)
        {
            case UIIndex.WEAPON:
                return (int)EquipPackSlot.Slot_WEAPON;
            case UIIndex.HAT:
                return (int)EquipPackSlot.Slot_HAT;
            case UIIndex.ARMOR:
                return (int)EquipPackSlot.Slot_ARMOR;
            case UIIndex.PANTS:
                return (int)EquipPackSlot.Slot_PANTS;
            case UIIndex.GLOVE:
                return (int)EquipPackSlot.Slot_GLOVE;
            case UIIndex.SHOES:
                return (int)EquipPackSlot.Slot_SHOES;
            case UIIndex.RING:
                return (int)EquipPackSlot.Slot_RING;
            case UIIndex.NECKLACE:
                return (int)EquipPackSlot.Slot_NECKLACE;
            case UIIndex.AMULET:
                return (int)EquipPackSlot.Slot_AMULET;
            case UIIndex.JADE:
                return (int)EquipPackSlot.Slot_JADE;
        }

        // Fallback for indexes no case covers.
        return (int)EquipPackSlot.Slot_WEAPON;
    }

    /// <summary>
    /// Inverse of GetEquipPackSlot, used when jump params or an equipment item give a pack slot;
    /// unknown slots give the weapon position.
    /// </summary>
    public static int GetEquipUIIindex(int equipSlot)
    {
        switch ((EquipPackSlot)equipSlot)
        {
            case EquipPackSlot.Slot_WEAPON:
                return (int)UIIndex.WEAPON;
            case EquipPackSlot.Slot_HAT:
                return (int)UIIndex.HAT;
            case EquipPackSlot.Slot_ARMOR:
                return (int)UIIndex.ARMOR;
            case EquipPackSlot.Slot_PANTS:
                return (int)UIIndex.PANTS;
            case EquipPackSlot.Slot_GLOVE:
                return (int)UIIndex.GLOVE;
            case EquipPackSlot.Slot_SHOES:
                return (int)UIIndex.SHOES;
            case EquipPackSlot.Slot_RING:
                return (int)UIIndex.RING;
            case EquipPackSlot.Slot_NECKLACE:
                return (int)UIIndex.NECKLACE;
            case EquipPackSlot.Slot_AMULET:
                return (int)UIIndex.AMULET;
            case EquipPackSlot.Slot_JADE:
                return (int)UIIndex.JADE;
        }

        return (int)UIIndex.WEAPON;
    }

    /// <summary>
    /// Each button gets its own handler because the Click delegate receives only the item, not
    /// which button was pressed; unknown positions get the weapon handler.
    /// </summary>
    public KnapsackItem.Click GetEquipSlotCallBack(int index)
    {
        switch ((UIIndex)index)
        {
            case UIIndex.WEAPON:
                return OnClickEquipSlot_Weapon;
            case UIIndex.HAT:
                return OnClickEquipSlot_Hat;
            case UIIndex.ARMOR:
                return OnClickEquipSlot_Armor;
            case UIIndex.PANTS:
                return OnClickEquipSlot_Pants;
            case UIIndex.GLOVE:
                return OnClickEquipSlot_Glove;
            case UIIndex.SHOES:
                return OnClickEquipSlot_Shoes;
            case UIIndex.RING:
                return OnClickEquipSlot_Ring;
            case UIIndex.NECKLACE:
                return OnClickEquipSlot_Necklase;
            case UIIndex.AMULET:
                return OnClickEquipSlot_Amulet;
            case UIIndex.JADE:
                return OnClickEquipSlot_Jade;
        }

        return OnClickEquipSlot_Weapon;
    }
    /////////////////////////////////////////////////////////////////////


    ///////////////////OnClick Function////////////////////////////////
    public void OnClickEquipSlot(int index)
    {
        // Stores a UIIndex position, not an equip pack slot.
        m_CurSelectEquipIndex = index;
        OnEquipSlotChange();
    }

    /// <summary>
    /// Redraws sockets and grid for the new equipment, then re-runs the socket handler so cost,
    /// buttons and grid recommendation match the socket index kept from the previous equipment.
    /// </summary>
    public void OnEquipSlotChange()
    {
        UpdateEquipSlotSelect();

        UpdateGemSlot();

        UpdateGemItem();

        OnClickGemSlot(m_CurSelectGemIndex);
    }

    public void OnClickEquipSlot_Weapon(Item item)
    {
        OnClickEquipSlot((int)UIIndex.WEAPON);
    }

    public void OnClickEquipSlot_Hat(Item item)
    {
        OnClickEquipSlot((int)UIIndex.HAT);
    }

    public void OnClickEquipSlot_Armor(Item item)
    {
        OnClickEquipSlot((int)UIIndex.ARMOR);
    }

    public void OnClickEquipSlot_Pants(Item item)
    {
        OnClickEquipSlot((int)UIIndex.PANTS);
    }

    public void OnClickEquipSlot_Glove(Item item)
    {
        OnClickEquipSlot((int)UIIndex.GLOVE);
    }

    public void OnClickEquipSlot_Shoes(Item item)
    {
        OnClickEquipSlot((int)UIIndex.SHOES);
    }

    public void OnClickEquipSlot_Ring(Item item)
    {
        OnClickEquipSlot((int)UIIndex.RING);
    }

    public void OnClickEquipSlot_Necklase(Item item)
    {
        OnClickEquipSlot((int)UIIndex.NECKLACE);
    }

    public void OnClickEquipSlot_Amulet(Item item)
    {
        OnClickEquipSlot((int)UIIndex.AMULET);
    }

    public void OnClickEquipSlot_Jade(Item item)
    {
        OnClickEquipSlot((int)UIIndex.JADE);
    }

    /// <summary>
    /// Rebuilds the grid as well because recommendation compares against the gem in the newly
    /// selected socket.
    /// </summary>
    public void OnClickGemSlot(int index)
    {
        m_CurSelectGemIndex = index;

        UpdateGemSlotSelect();

        UpdateGemItem();

        UpdateNeedCost();

        UpdateButonShow();
    }

    public void OnClickGemSlot1()
    {
        OnClickGemSlot(0);
    }

    public void OnClickGemSlot2()
    {
        OnClickGemSlot(1);
    }

    public void OnClickGemSlot3()
    {
        OnClickGemSlot(2);
    }

    /// <summary>
    /// When the ring's fourth socket is open, clicking sets the first-click flag that
    /// Update4SlotGemFirstRed checks, so its red point stays off from the next OnEnable on.
    /// </summary>
    public void OnClickGemSlot4()
    {
        if (GemData.IsGemIndexLevelOpen( (int)EquipPackSlot.Slot_RING, 3))
        {
            PlayerCommonData.AskSetCommonFlag(COMMONFLAG.CF_FIRST_CLICK_4SLOT_GEM, true);
        }
        
        OnClickGemSlot(3);
    }

    /// <summary>
    /// Highlights the grid entry whose Guid matches the item and clears the others; a null item
    /// changes nothing.
    /// </summary>
    public void OnClickGemItem(Item item)
    {
        if (item != null)
        {
            m_CurSelectGemItem = item;

            for (int i = 0; i < m_GemItemObjects.Count; i++)
            {
                GemItem gemItem = m_GemItemObjects[i];

                if (gemItem != null)
                {
                    if (gemItem.m_Item.Guid == item.Guid)
                    {
                        gemItem.SetSelect(true);
                    }
                    else
                    {
                        gemItem.SetSelect(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops when nothing is selected (-1) and shows a notice when no valid gem was chosen.
    /// </summary>
    public void OnClickPutGem()
    {
        if (m_CurSelectEquipIndex == -1)
        {
            return;
        }
        if (m_CurSelectGemIndex == -1)
        {
            return;
        }
        if (m_CurSelectGemItem == null)
        {
            //"#{1818}" // 未选择宝石!
            Utils.CentreNotice("#{1818}", false);
            return;
        }
        if (m_CurSelectGemItem.IsValid() == false)
        {
            Utils.CentreNotice("#{1818}", false);
            return;
        }
        
        // 这个判断用来跳转商城购买次级宝石
        if (m_CurSelectGemItem.Guid == ulong.MaxValue)
        {
            // A gem with a Guid of ulong.MaxValue is not sent to the server; instead an OK/Cancel
            // box offers to open the shop for it.
            string putSecondTipStr = StrDictionary.GetClientDictionaryString("#{6103}",
                m_CurSelectGemItem.GetName(), m_CurSelectGemItem.GetName());
            MessageBoxController.OpenOKCancelBox(putSecondTipStr, null, OnClickOpenGemShop);
            return;
        }

        // The packet carries the equip pack slot, socket index and gem Guid; no local gem data is
        // changed here.
        CG_PUT_GEM_PAK sendpackage = new CG_PUT_GEM_PAK();
        sendpackage.data.equipslot = GetEquipPackSlot(m_CurSelectEquipIndex);
        sendpackage.data.index = m_CurSelectGemIndex;
        sendpackage.data.itemguid = m_CurSelectGemItem.Guid;
        sendpackage.SendPacket();

        // The chosen gem is dropped and the grid rebuilt so the earlier recommendation and
        // highlight disappear right after the request.
        m_CurSelectGemItem = null;

        // 清除之前装备宝石推荐
        UpdateGemItem();
    }

    /// <summary>
    /// Asks the server to remove the gem from the selected socket; button visibility in
    /// UpdateButonShow means this is reached when the socket holds a gem.
    /// </summary>
    public void OnClickTakeGem()
    {
        if (m_CurSelectEquipIndex == -1)
        {
            return;
        }
        if (m_CurSelectGemIndex == -1)
        {
            return;
        }

        CG_TAKE_GEM_PAK sendpackage = new CG_TAKE_GEM_PAK();
        sendpackage.data.equipslot = GetEquipPackSlot(m_CurSelectEquipIndex);
        sendpackage.data.index = m_CurSelectGemIndex;
        sendpackage.SendPacket();
    }

    /// <summary>
    /// Opens the level-up panel only when the selected socket holds a gem whose level is below the
    /// configured maximum; otherwise a notice is shown.
    /// </summary>
    public void OnClickLevelUp()
    {
        int gemid = GetCurSelectGemSlotId();

        //没宝石装备
        if (gemid == -1)
        {
            //"#{2173}" // 未装备宝石!
            Utils.CentreNotice("#{2173}", false);
            return;
        }

        // Gem level comes from the gem's table id.
        int gemLv = GemData.GetGemLevel(gemid);
        if (gemLv >= GlobeVar._GameConfig.m_nMaxGemLevel)
        {
            Utils.CentreNotice("#{2329}");
            return;
        }

        m_LevelUpObject.gameObject.SetActive(true);        
    }

    public void CloseLevelUp()
    {
        m_LevelUpObject.gameObject.SetActive(false);
    }

    public void OnClickOpenSlot()
    {

    }

    /// <summary>
    /// Needs at least one entry in the current grid; the selected gem, which may be null, is passed
    /// to the opened window.
    /// </summary>
    public void OnClickCompound()
    {
        //没有可合成宝石
        if (m_GemItemObjects.Count <= 0)
        {
            Utils.CentreNotice("#{2187}", false);
            return;
        }

        // Records the gem tab and sets the after-start callback so the enhancement screen can
        // reopen this tab afterwards.
        GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
        UIManager.m_delAfterStart = EquipIntensityController.OnAfterOpenTab;

        QianKunDaiController.OpenUI(m_CurSelectGemItem);
    }

    public void CloseCompound()
    {
        m_CompoundObject.gameObject.SetActive(false);
    }

    /// <summary>
    /// Order matters: each of the first two calls rebuilds the grid, so the gem is selected last or
    /// its highlight would land on destroyed entries.
    /// </summary>
    public void ChooseSlotAndItem(Item gemItem, int equipSlot, int gemIndex)
    {
        OnClickEquipSlot(GetEquipUIIindex(equipSlot));
        OnClickGemSlot(gemIndex);
        OnClickGemItem(gemItem);
    }

    /////////////////////////////////////////////////////////////////////
    public void OnClickDesc()
    {
        // Help text comes from the player's profession row; with no row the tips open with an
        // empty body.
        if (ObjManager.MainPlayer != null)
        {
            string helpString = string.Empty;
            
            int profession = ObjManager.MainPlayer.Profession;
            Table.Tab_ProfessionConfigNotice professionConfig = TableManager.GetProfessionConfigNoticeByID(profession, 0);
            if (professionConfig != null)
            {
                helpString = StrDictionary.GetDicByID(professionConfig.GemDecDicId);
            }
            string helpTitle = StrDictionary.GetClientDictionaryString("#{2478}");

            HelpTipsController.ShowTips(helpString, helpTitle, null);     
        }
    }

    /// <summary>
    /// Button handler for the OK of the buy prompt; does nothing when no gem is selected.
    /// </summary>
    public void OnClickOpenGemShop()
    {
        if (m_CurSelectGemItem != null)
        {
            OnClickOpenGemShop(m_CurSelectGemItem);
        }
    }
    /// <summary>
    /// Writes a GEM_MAIN jump with the current equip pack slot and socket so the next OnEnable
    /// restores this selection after the shop.
    /// </summary>
    public void OnClickOpenGemShop(Item item)
    {
        if (item != null)
        {
            GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
            GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN;
            GameManager.PlayerDataPool.mEIParam1 = GetEquipPackSlot(m_CurSelectEquipIndex);
            GameManager.PlayerDataPool.mEIParam2 = m_CurSelectGemIndex;
            
            string gemName = item.GetName();
            // The shop search uses the name up to the first '['; e.g. "Stone[2]" gives "Stone",
            // while a name starting with '[' or without one sets no search words.
            int specialCharIndex = gemName.IndexOf('[');
            if (specialCharIndex > 0 && specialCharIndex < gemName.Length)
            {
                string searchWords = gemName.Substring(0, specialCharIndex);
                if (searchWords != string.Empty)
                {
                    YuanBaoShopWindow.SetDefaultSearchWords(searchWords);                    
                }
            }

            ShoppingMallController.ShowShangCheng(YuanBaoShopWindow.GoodsTab.Gem, ShoppingMallController.FromType.NONE);
            UIManager.m_delAfterStart = EquipIntensityController.OnAfterOpenTab;
        }
    }

    //图标属性总倍率
    private void JoinGemAttrTotalString(Dictionary<int, int> gemSetAttrDictionarySorted, int activeLevel, int slotNum)
    {
        // Builds the tooltip for one set size: every set level of the slot gets a title line and
        // one line per attribute, with the active level in one color tag and the others in the tag
        // used for inactive labels.
        string totalString = string.Empty;

        foreach (KeyValuePair<int, int> gemAttr in gemSetAttrDictionarySorted)
        {
            Table.Tab_GemSetAttr gemSetAttr = TableManager.GetGemSetAttrByID(gemAttr.Key, 0);
            if (gemSetAttr != null)
            {
                // Only the entry whose level equals activeLevel uses the active color; with
                // activeLevel 0 every entry uses the inactive color.
                if (gemSetAttr.GemLevel == activeLevel)
                {
                    if (gemSetAttr.GemLevel == 11)
                    {
                        totalString += "[FF741F]";
                        totalString += StrDictionary.GetClientDictionaryString("#{7663}", slotNum);
                        totalString += "\n";
                    }
                    else
                    {
                        totalString += "[FF741F]";
                        totalString += StrDictionary.GetClientDictionaryString("#{7662}", slotNum, gemSetAttr.GemLevel);
                        totalString += "\n";
                    }
                    for (int i = 0; i < gemSetAttr.getAttrTypeCount(); i++)
                    {
                        int attrType = gemSetAttr.GetAttrTypebyIndex(i);
                        int attrValue = gemSetAttr.GetAttrValuebyIndex(i);

                        // Attributes whose type is outside CombatAttrDic or whose value is not
                        // positive are left out, which also keeps the array index in range.
                        if (attrType >= 0 && attrType < GlobeVar.CombatAttrDic.Length && attrValue > 0)
                        {
                            string strAttrType = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attrType]);
                            totalString += "[FF741F]";
                            totalString += string.Format("{0} +{1}", strAttrType, attrValue);
                            totalString += "\n";
                        }
                    }
                }
                else
                {
                    if (gemSetAttr.GemLevel == 11)
                    {
                        totalString += "[7F7F7F]";
                        totalString += StrDictionary.GetClientDictionaryString("#{7678}", slotNum);
                        totalString += "\n";
                    }
                    else
                    {
                        totalString += "[7F7F7F]";
                        totalString += StrDictionary.GetClientDictionaryString("#{7677}", slotNum, gemSetAttr.GemLevel);
                        totalString += "\n";
                    }
                    
                    for (int i = 0; i < gemSetAttr.getAttrTypeCount(); i++)
                    {
                        int attrType = gemSetAttr.GetAttrTypebyIndex(i);
                        int attrValue = gemSetAttr.GetAttrValuebyIndex(i);

                        if (attrType >= 0 && attrType < GlobeVar.CombatAttrDic.Length && attrValue > 0)
                        {
                            string strAttrType = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attrType]);
                            totalString += "[7F7F7F]";
                            totalString += string.Format("{0} +{1}", strAttrType, attrValue);
                            totalString += "\n";
                        }
                    }
                }
            }
        }

        // The text is cached by set size and only shown when a tips button is pressed.
        if (slotNum == GEM_3SLOTSET_NUM)
        {
            m_3SlotTotalString = totalString;
        }
        else if (slotNum == GEM_4SLOTSET_NUM)
        {
            m_4SlotTotalString = totalString;
        }
    }

    /// <summary>
    /// Fills the level and condition labels for one set size; level 11 uses other dictionary
    /// strings, and the level label gets the string of id 6305 instead of the number.
    /// </summary>
    public void SetGemSetShortLabel(UILabel gemSetAttrLevel, UILabel gemSetAttrCondition, int gemSlotNum, int gemSetLevel, bool isActive)
    {
        gemSetAttrLevel.text = StrDictionary.GetClientDictionaryString("#{6144}", gemSetLevel);
        gemSetAttrCondition.text = StrDictionary.GetClientDictionaryString("#{7677}", gemSlotNum, gemSetLevel);
        if (gemSetLevel == 11)
        {
            gemSetAttrLevel.text = StrDictionary.GetClientDictionaryString("#{6144}", StrDictionary.GetDicByID(6305));
            gemSetAttrCondition.text = StrDictionary.GetClientDictionaryString("#{7678}", gemSlotNum);
        }

        // Inactive levels get the inactive color tag put in front of both labels.
        if (!isActive)
        {
            gemSetAttrLevel.text = "[7F7F7F]" + gemSetAttrLevel.text;
            gemSetAttrCondition.text = "[7F7F7F]" + gemSetAttrCondition.text;
        }
    }

    /// <summary>
    /// Shows the cached three-gem tooltip and sets the flag that hides both gem-set red points.
    /// </summary>
    public void OnClickOpen3SlotGemAttrTips()
    {
        m_GemSetAttrTips.gameObject.SetActive(true);
        m_GemSetAttrTotalLable.text = m_3SlotTotalString;
        PlayerCommonData.AskSetCommonFlag(COMMONFLAG.CF_GEMSET_FIRST_CLICK, true);
    }

    public void OnClickOpen4SlotGemAttrTips()
    {
        m_GemSetAttrTips.gameObject.SetActive(true);
        m_GemSetAttrTotalLable.text = m_4SlotTotalString;
        PlayerCommonData.AskSetCommonFlag(COMMONFLAG.CF_GEMSET_FIRST_CLICK, true);
    }

    public void OnClickCloseGemAttrTips()
    {
        m_GemSetAttrTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// Both gem-set red points stay on until either tips button has set the first-click flag.
    /// </summary>
    public void UpdateGemSetRedPoint()
    {
        if (!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_GEMSET_FIRST_CLICK))
        {
            m_3SlotGemSetTipsRed.gameObject.SetActive(true);
            m_4SlotGemSetTipsRed.gameObject.SetActive(true);

        }
        else
        {
            m_3SlotGemSetTipsRed.gameObject.SetActive(false);
            m_4SlotGemSetTipsRed.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Red point on the first fourth-row socket: shown only when the ring's fourth socket is open,
    /// socket index 3 is empty on all equipment, and it has never been clicked.
    /// </summary>
    public void Update4SlotGemFirstRed()
    {
        if (GemData.IsGemIndexLevelOpen((int)EquipPackSlot.Slot_RING, 3) &&  GemData.IsGemIndexAllEmpty(3) 
            && !PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_FIRST_CLICK_4SLOT_GEM))
        {
            m_4SlotGemFirstRed.gameObject.SetActive(true);
        }
        else
        {
            m_4SlotGemFirstRed.gameObject.SetActive(false);
        }
    }
    public void OnClickGemSlotLevelup0()
    {
        OnClickGemSlotLevelup(0);
    }
    public void OnClickGemSlotLevelup1()
    {
        OnClickGemSlotLevelup(1);
    }
    public void OnClickGemSlotLevelup2()
    {
        OnClickGemSlotLevelup(2);
    }
    public void OnClickGemSlotLevelup3()
    {
        OnClickGemSlotLevelup(3);
    }

    /// <summary>
    /// Opens the slot level-up window for the given socket of the selected equipment, passing the
    /// gem id, which is -1 for an empty socket.
    /// </summary>
    public void OnClickGemSlotLevelup(int index)
    {
        if (GameManager.PlayerDataPool == null) { return; }
        GemData gemData = GameManager.PlayerDataPool.GemData;
        int equipSlot = GetEquipPackSlot(m_CurSelectEquipIndex);
        int curId = gemData.GetGemId(equipSlot, index);
        int curSlotLevel = gemData.GetGemSlotLevel(equipSlot, index);
        // At the top level, one less than the GemSlotConsume row count, a notice is shown instead
        // of the window.
        if (curSlotLevel >= TableManager.GetGemSlotConsume().Count -1)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{8669}"));
            return;
        }

        if (m_GemSlotLevelupWindow != null)
        {
            m_GemSlotLevelupWindow.Show(curId, curSlotLevel, equipSlot, index);
        }
    }

    /// <summary>
    /// The help text id depends on whether slot levelup is enabled in the game config.
    /// </summary>
    public void OnClickGemHelps()
    {
        if (Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
        {
            Utils.HelpTips(8690);
        }
        else
        {
            Utils.HelpTips(8689);
        }
    }
}
