/*
 * Drives the SoulBody main window. Opening it loads the player's current SoulBody and its index,
 * fills the combat value and the attribute item list, and selects one attribute. Selecting an
 * attribute caches its index in a static field, refreshes the ZaoHua and unlock cost labels, and
 * fills the current and next-level attribute labels. The ZaoHua, unlock and purchase buttons all
 * act on that cached index and the stored SoulBody index: they send a ZaoHua packet, open the
 * unlock window or open the mall for the needed item. Data and backpack updates come back through
 * HandleUpdateSoulBody and HandleUpdateItem, which refresh the same labels.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SoulBodyController : MonoBehaviour
{
    /// <summary>
    /// Singleton set in Awake and cleared in OnDestroy. The static open callbacks use it and do
    /// nothing when it is null.
    /// </summary>
    private static SoulBodyController m_Instance;
    public SoulBodyWindow_Unlock m_UnlockWindow;
    public SoulBodySetAttrWindow m_SetAttrWindow;
    public SoulBodyAttrWindow m_AttrWindow;
    public SoulBodyWindow_GuiJieRet m_GuiJieRetWindow;

    //战斗力
    public UILabel m_CombatValueLabel;
    //属性列表
    public SoulBodyAttrItem[] m_AttrItem;
    //选中的属性名
    public UILabel m_ChooseAttrNameLabel;
    //选中的主性
    public UILabel m_ChooseMainAttrLabel;
    //选中的辅性
    public UILabel m_ChooseAssistAttrLabel;
    //选中的主性浮动
    public UILabel m_ChooseMainRangeLabel;
    //选中的辅性浮动
    public UILabel m_ChooseAssistRangeLabel;
    //选中的下级主性
    public UILabel m_ChooseNextMainAttrLabel;
    //选中的下级辅性
    public UILabel m_ChooseNextAssistAttrLabel;
    //选中的下级主性浮动
    public UILabel m_ChooseNextMainRangeLabel;
    //选中的下级辅性浮动
    public UILabel m_ChooseNextAssistRangeLabel;
    //造化
    public GameObject m_ZaoHuaObject;
    //造化数量
    public UILabel m_ZaoHuaCostLabel;
    //解锁
    public GameObject m_UnlockObject;
    //解锁材料数量
    public UILabel m_UnlockCostLabel;

    public static SoulBodyController Instance()
    {
        return m_Instance;
    }

    //选中属性的缓存
    private static int m_ChooseAttrIndex = - 1;
    /// <summary>
    /// Current SoulBody and its index in the player data pool, both set by Init. They stay null and
    /// -1 until Init finds a SoulBody, and OnDestroy resets them.
    /// </summary>
    private SoulBody m_SoulBody;
    private int m_SoulBodyIndex = -1;

    void Awake()
    {
        m_Instance = this;
    }
    void OnDestroy()
    {
        m_Instance = null;

        m_SoulBody = null;
        m_SoulBodyIndex = -1;
    }
    /// <summary>
    /// Resets the static selection, which otherwise survives closing and reopening the window.
    /// </summary>
    public static void CleanData()
    {
        m_ChooseAttrIndex = -1;
    }

    //打开
    public static void ShowNormal()
    {
        // Passes no param; the callback reloads everything from the player data pool.
        UIManager.ShowUI(UIInfo.YuanYingRoot, OnShowNormalOpen);
    }
    /// <summary>
    /// Called by UIManager once the window is loaded. Init needs the instance, so a failed load or
    /// a missing instance skips it.
    /// </summary>
    public static void OnShowNormalOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (m_Instance == null)
        {
            return;
        }

        m_Instance.Init();
    }
    public static void ShowGuiJieWindow()
    {
        UIManager.ShowUI(UIInfo.YuanYingRoot, OnShowGuiJieWindowOpen);
    }
    /// <summary>
    /// Same as OnShowNormalOpen, then opens the GuiJie result window with the index Init just
    /// stored.
    /// </summary>
    public static void OnShowGuiJieWindowOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (m_Instance == null)
        {
            return;
        }

        m_Instance.Init();

        m_Instance.m_GuiJieRetWindow.Show(m_Instance.m_SoulBodyIndex);
    }
    /// <summary>
    /// The unlock window is hidden before the null check, so it is closed even when there is no
    /// current SoulBody.
    /// </summary>
    public void Init()
    {
        m_UnlockWindow.gameObject.SetActive(false);
        m_SoulBody = GameManager.PlayerDataPool.GetCurSoulBody();
        if (m_SoulBody == null)
        {
            return;
        }

        m_SoulBodyIndex = GameManager.PlayerDataPool.GetCurSoulBodyIndex();

        //基本数据
        InitCombatValue();
        //初始化属性列表
        InitAttrItem();
    }
    /// <summary>
    /// 初始化属性条目
    /// </summary>
    private void InitAttrItem()
    {
        if (m_SoulBody == null)
        {
            return;
        }

        // Items are initialised first so that the click below acts on items that already hold this
        // SoulBody.
        for (int i = 0; i < m_AttrItem.Length; ++i)
        {
            m_AttrItem[i].Init(m_SoulBody, i);
        }

        // An out-of-range cache, such as -1 after CleanData, falls back to item 0. Otherwise the
        // cached slot is clicked again, so reopening or refreshing keeps the same selection.
        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_AttrItem.Length)
        {//没缓存，默认打开第一个属性
            m_AttrItem[0].OnItemClick();
        }
        else
        {//有缓存，打开缓存的属性
            m_AttrItem[m_ChooseAttrIndex].OnItemClick();
        }
    }
    /// <summary>
    /// 战斗力
    /// </summary>
    private void InitCombatValue()
    {
        if (m_SoulBody == null)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // The combat value is computed with the main player's profession.
        m_CombatValueLabel.text = StrDictionary.GetClientDictionaryString("#{8719}",
            SoulBodyTool.GetSoulBodyCombatValue(m_SoulBody, ObjManager.MainPlayer.Profession)
            );
    }
    /// <summary>
    /// 属性条目点击
    /// </summary>
    /// <param name="nAttrIndex"></param>
    public void HandleAttrItemClick(int nAttrIndex)
    {
        if (m_SoulBody == null)
        {
            return;
        }

        // The table row for this SoulBody's id gives the main attribute type and the default
        // assist attribute type for each slot.
        Tab_SoulBody soulBodyData = TableManager.GetSoulBodyByID(m_SoulBody.Id, 0);
        if (soulBodyData == null)
        {
            return;
        }

        // The index is checked against the SoulBody's Attrs, not against the item array.
        if (nAttrIndex < 0 || nAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }
        SoulBodyAttr attr = m_SoulBody.Attrs[nAttrIndex];
        if (attr == null)
        {
            return;
        }

        //选择框更新
        for (int i = 0; i < m_AttrItem.Length; ++i)
        {
            // Each item is highlighted only when its own AttrIndex equals the clicked index. The
            // index is cached right after this because UpdateZaoHuaCost and UpdateUnlockCost read
            // the cached index rather than a parameter, so it must be set before they run.
            m_AttrItem[i].UpdateChoose((nAttrIndex == m_AttrItem[i].AttrIndex));
        }

        //属性选择缓存
        m_ChooseAttrIndex = nAttrIndex;

        //造化消耗
        UpdateZaoHuaCost();
        //解锁消耗
        UpdateUnlockCost();

        // An inactive slot shows the table's attribute types with the placeholder range text in
        // both the current and next columns, and swaps the ZaoHua button for the unlock button.
        if (!attr.IsActive)
        {//未激活
            m_ChooseAttrNameLabel.text = StrDictionary.GetClientDictionaryString("#{8712}",
                SoulBodyTool.GetSoulBodyAttrName(nAttrIndex)
                );
            //主性
            if (soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) >= 0 && soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                // Type ids index GlobeVar.CombatAttrDic, so an out-of-range id leaves the previous
                // label text in place.
                m_ChooseMainAttrLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulBodyData.GetMainAttrTypebyIndex(nAttrIndex)]);
                m_ChooseNextMainAttrLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulBodyData.GetMainAttrTypebyIndex(nAttrIndex)]);
            }
            //主性范围
            m_ChooseMainRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8510}");
            // The next columns copy the current ones, since an inactive slot has no level to step
            // to.
            m_ChooseNextMainRangeLabel.text = m_ChooseMainRangeLabel.text;
            //辅性
            if (soulBodyData.GetDefaultAssistAttrTypebyIndex(nAttrIndex) >= 0 && soulBodyData.GetDefaultAssistAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                m_ChooseAssistAttrLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulBodyData.GetDefaultAssistAttrTypebyIndex(nAttrIndex)]);
                m_ChooseNextAssistAttrLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulBodyData.GetDefaultAssistAttrTypebyIndex(nAttrIndex)]);
            }
            //辅性范围
            m_ChooseAssistRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8510}");
            m_ChooseNextAssistRangeLabel.text = m_ChooseAssistRangeLabel.text;

            //造化
            m_ZaoHuaObject.SetActive(false);
            //解锁
            m_UnlockObject.SetActive(true);
        }
        else
        {//已激活
            // An active slot needs its level row. Without it the method returns and leaves the
            // labels and buttons from the previous selection.
            Tab_SoulBodyAttrLevel levelData = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            if (levelData == null)
            {
                return;
            }

            m_ChooseAttrNameLabel.text = StrDictionary.GetClientDictionaryString("#{8711}",
                SoulBodyTool.GetSoulBodyAttrName(nAttrIndex),
                attr.Level
                );
            //主性
            if (soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) >= 0 && soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                string strMainAttr = StrDictionary.GetClientDictionaryString(
                    GlobeVar.CombatAttrDic[soulBodyData.GetMainAttrTypebyIndex(nAttrIndex)]
                    );
                int mainLevelValue = SoulBodyTool.GetAttrLevelValue(levelData, soulBodyData.GetMainAttrTypebyIndex(nAttrIndex));
                // The shown value is the level base plus the slot's own value: base 100 and
                // MainAttrValue 15 show 115.
                m_ChooseMainAttrLabel.text = string.Format("{0}: {1}", strMainAttr, (mainLevelValue + attr.MainAttrValue));
                //范围
                m_ChooseMainRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8714}",
                    mainLevelValue, (mainLevelValue + (int)(levelData.RandomAttrMax * mainLevelValue))
                    );
            }
            //辅性
            if (attr.AssistAttrType >= 0 && attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
            {
                // The assist type comes from the slot itself, not the table default used for
                // inactive slots.
                string strAssistAttr = StrDictionary.GetClientDictionaryString(
                    GlobeVar.CombatAttrDic[attr.AssistAttrType]
                    );
                int assistLevelValue = SoulBodyTool.GetAttrLevelValue(levelData, attr.AssistAttrType);
                m_ChooseAssistAttrLabel.text = string.Format("{0}: {1}", strAssistAttr, (assistLevelValue + attr.AssistAttrValue));
                //范围
                m_ChooseAssistRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8714}",
                    assistLevelValue, (assistLevelValue + (int)(levelData.RandomAttrMax * assistLevelValue))
                    );
            }

            // A LevelItemNum of -1 marks the top level, so every next-level label shows the
            // max-level text.
            if (levelData.LevelItemNum == -1)
            {//已满级
                m_ChooseNextMainAttrLabel.text = StrDictionary.GetClientDictionaryString("#{8756}");
                m_ChooseNextMainRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8756}");
                m_ChooseNextAssistAttrLabel.text = StrDictionary.GetClientDictionaryString("#{8756}");
                m_ChooseNextAssistRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8756}");
            }
            else
            {
                //查询下一级属性
                Tab_SoulBodyAttrLevel nextLevelData = TableManager.GetSoulBodyAttrLevelByID(attr.Level + 1, 0);
                // If the next level row is missing, the next-level labels keep whatever they
                // showed before.
                if (nextLevelData != null)
                {
                    if (soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) >= 0 && soulBodyData.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
                    {
                        string strMainAttr = StrDictionary.GetClientDictionaryString(
                            GlobeVar.CombatAttrDic[soulBodyData.GetMainAttrTypebyIndex(nAttrIndex)]
                            );
                        int mainLevelValue = SoulBodyTool.GetAttrLevelValue(nextLevelData, soulBodyData.GetMainAttrTypebyIndex(nAttrIndex));
                        // Next-level values add the slot's current MainAttrValue to the next
                        // level's base.
                        m_ChooseNextMainAttrLabel.text = string.Format("{0}: {1}", strMainAttr, (mainLevelValue + attr.MainAttrValue));
                        //范围
                        m_ChooseNextMainRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8714}",
                            mainLevelValue, (mainLevelValue + (int)(nextLevelData.RandomAttrMax * mainLevelValue))
                            );
                    }

                    if (attr.AssistAttrType >= 0 && attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
                    {
                        string strAssistAttr = StrDictionary.GetClientDictionaryString(
                            GlobeVar.CombatAttrDic[attr.AssistAttrType]
                            );
                        int assistLevelValue = SoulBodyTool.GetAttrLevelValue(nextLevelData, attr.AssistAttrType);
                        m_ChooseNextAssistAttrLabel.text = string.Format("{0}: {1}", strAssistAttr, (assistLevelValue + attr.AssistAttrValue));
                        //范围
                        m_ChooseNextAssistRangeLabel.text = StrDictionary.GetClientDictionaryString("#{8714}",
                            assistLevelValue, (assistLevelValue + (int)(nextLevelData.RandomAttrMax * assistLevelValue))
                            );
                    }
                }
            }

            //造化
            m_ZaoHuaObject.SetActive(true);
            //解锁
            m_UnlockObject.SetActive(false);
        }
    }
    /// <summary>
    /// 造化
    /// </summary>
    private void UpdateZaoHuaCost()
    {
        if (m_SoulBody == null)
        {
            return;
        }
        // Reads the cached selection, so it must run after HandleAttrItemClick stores the index.
        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }
        SoulBodyAttr attr = m_SoulBody.Attrs[m_ChooseAttrIndex];
        if (attr == null)
        {
            return;
        }

        if (!attr.IsActive)
        {//未激活则没有造化消耗
            m_ZaoHuaCostLabel.text = string.Empty;
        }
        else
        {//激活
            Tab_SoulBodyAttrLevel levelData = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            if (levelData == null)
            {
                return;
            }

            // At max level the label shows the max text. Otherwise it shows owned over needed: 3
            // owned of 5 needed shows 3/5.
            if (levelData.LevelItemNum == -1)
            {//满级无下个造化
                m_ZaoHuaCostLabel.text = StrDictionary.GetClientDictionaryString("#{8756}");
            }
            else
            {//材料数量
                m_ZaoHuaCostLabel.text = string.Format("{0}/{1}",
                    GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(levelData.LevelItemId),
                    levelData.LevelItemNum
                    );
            }
        }
    }
    /// <summary>
    /// 解锁
    /// </summary>
    private void UpdateUnlockCost()
    {
        if (m_SoulBody == null)
        {
            return;
        }
        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }
        SoulBodyAttr attr = m_SoulBody.Attrs[m_ChooseAttrIndex];
        if (attr == null)
        {
            return;
        }

        if (!attr.IsActive)
        {//未激活
            // Unlock cost rows are keyed by the attribute slot index, not by level.
            Tab_SoulBodyActiveAttr activeData = TableManager.GetSoulBodyActiveAttrByID(m_ChooseAttrIndex, 0);
            if (activeData == null)
            {
                return;
            }

            m_UnlockCostLabel.text = string.Format("{0}/{1}",
                GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(activeData.NeedItemId),
                activeData.NeedItemCount
                );
        }
        else
        {//激活则没有解锁消耗
            m_UnlockCostLabel.text = string.Empty;
            return;
        }
    }
    /// <summary>
    /// 设置属性方案点击
    /// </summary>
    public void OnSetAttrClick()
    {
        // Child windows receive the stored SoulBody, which is null if Init found none.
        m_SetAttrWindow.Show(m_SoulBody);
    }
    /// <summary>
    /// 查看属性细节点击
    /// </summary>
    public void OnAttrViewClick()
    {
        m_AttrWindow.Show(m_SoulBody);
    }
    /// <summary>
    /// 造化点击
    /// </summary>
    public void OnZaoHuaClick()
    {
        // The SoulBody index is checked against the player's SoulBodyData array before it is sent.
        if (m_SoulBodyIndex < 0 || m_SoulBodyIndex >= GameManager.PlayerDataPool.SoulBodyData.Length)
        {
            return;
        }
        if (m_SoulBody == null)
        {
            return;
        }
        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }
        //等级数据
        Tab_SoulBodyAttrLevel levelData = TableManager.GetSoulBodyAttrLevelByID(m_SoulBody.Attrs[m_ChooseAttrIndex].Level, 0);
        if (levelData == null)
        {
            return;
        }

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(levelData.LevelItemId, 0);
        if (commonItem == null)
        {
            return;
        }

        // When the owned material is short, the box's OK button leads to the mall through
        // BuyZaoHuaItemOK. Otherwise the server is asked to ZaoHua the selected slot of the stored
        // SoulBody.
        if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(commonItem.Id) < levelData.LevelItemNum)
        {//材料不足
            MessageBoxController.OpenOKCancelBox(
                StrDictionary.GetClientDictionaryString("#{8534}", commonItem.Name),
                string.Empty,
                BuyZaoHuaItemOK
                );
        }
        else
        {//材料足够
            new CG_SOULBODY_ZAOHUA_PAK() { data = { soulbodyindex = m_SoulBodyIndex, attrindex = m_ChooseAttrIndex } }.SendPacket();
            PowerUpLogic.WaitValueChange();
        }
    }
    //购买造化材料
    private void BuyZaoHuaItemOK()
    {
        if (m_SoulBody == null)
        {
            return;
        }

        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }
        //等级数据
        Tab_SoulBodyAttrLevel levelData = TableManager.GetSoulBodyAttrLevelByID(m_SoulBody.Attrs[m_ChooseAttrIndex].Level, 0);
        if (levelData == null)
        {
            return;
        }

        // Opens the mall on the material of the slot's current level, tagged as coming from
        // SoulBody.
        ShoppingMallController.ShowShangCheng(levelData.LevelItemId, ShoppingMallController.FromType.SoulBody);
    }
    /// <summary>
    /// 解锁点击
    /// </summary>
    public void OnUnlockClick()
    {
        if (m_SoulBody == null)
        {
            return;
        }

        int nActiveCount = SoulBodyTool.GetSoulBodyActiveAttrCount(m_SoulBody);
        // Slots unlock in order, so only indices up to the active count pass. With 2 active slots,
        // indices 0 to 2 open the unlock window, and index 3 shows notice 8596 with the value 3.
        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex > nActiveCount)
        {//需要按顺序激活，不能跳
            Utils.CentreNotice(8596, false, new object[] { nActiveCount + 1 });

            return;
        }

        m_UnlockWindow.Show(m_SoulBodyIndex, m_ChooseAttrIndex);
    }
    /// <summary>
    /// 规接结果点击
    /// </summary>
    public void OnGuiJieClick()
    {
        m_GuiJieRetWindow.Show(m_SoulBodyIndex);
    }
    /// <summary>
    /// 关闭点击
    /// </summary>
    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.YuanYingRoot);
    }
    /// <summary>
    /// 元婴数据更新
    /// </summary>
    public void HandleUpdateSoulBody(int index)
    {
        // Only updates for the displayed SoulBody index refresh the view.
        if (m_SoulBodyIndex != index)
        {
            return;
        }

        InitCombatValue();
        // InitAttrItem re-runs the click on the cached slot, so the selection is kept across the
        // update.
        InitAttrItem();

        SoulBodyWindow_GuiJieRet.CleanNewSoulBody();
    }
    /// <summary>
    /// 背包物品数据更新
    /// </summary>
    public void HandleUpdateItem()
    {
        // Backpack changes only affect the owned counts in the cost labels.
        UpdateZaoHuaCost();
        UpdateUnlockCost();
    }
    //造化----购买造化材料
    public void OnBuyZaoHuaItemClick()
    {
        // Same path as the OK button of the material shortage box.
        BuyZaoHuaItemOK();   
    }
    //解锁----购买解锁材料
    public void OnBuyUnlockItemClick()
    {
        if (m_SoulBody == null)
        {
            return;
        }

        if (m_ChooseAttrIndex < 0 || m_ChooseAttrIndex >= m_SoulBody.Attrs.Length)
        {
            return;
        }


        // Uses the unlock table row for the selected slot, matching UpdateUnlockCost.
        Tab_SoulBodyActiveAttr activeData = TableManager.GetSoulBodyActiveAttrByID(m_ChooseAttrIndex, 0);
        if (activeData == null)
        {
            return;
        }

        ShoppingMallController.ShowShangCheng(activeData.NeedItemId, ShoppingMallController.FromType.SoulBody);
    }
    //帮助按钮
    public void OnHelpClick()
    {
        Utils.HelpTips(8614,-1);
    }
}
