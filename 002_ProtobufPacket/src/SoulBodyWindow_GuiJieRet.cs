/*
 * Drives the panel that rerolls a soul body's attributes, with optional locks on some rows. Show
 * looks up the soul body by index and clears the lock flags once. It then fills the attribute
 * rows, the reroll and lock cost labels, and the baseline combat value. OnGuiJieClick checks the
 * backpack against the reroll and lock item tables: on a shortage it offers a shop purchase,
 * otherwise it sends the request with the locked attribute indices. HandleGuiJieResult stores the
 * returned values in the static m_NewSoulBody, displays them with the combat value change, and
 * OnOKClick then sends the confirm packet. The pending reroll, its index and the lock flags are
 * static and outlive the window, while m_SoulBodyIndex is per instance and reset to -1 on disable.
 */
using ProtobufPacket;
using Games.Table;
using UnityEngine;


public class SoulBodyWindow_GuiJieRet : MonoBehaviour
{
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the window is
    /// inactive.
    /// </summary>
    static private SoulBodyWindow_GuiJieRet m_Instance = null;

    /// <summary>
    /// Rerolled copy built by HandleGuiJieResult; being static it persists after the window closes
    /// until CleanGuiJieRet, CleanNewSoulBody or the next result replaces it.
    /// </summary>
    static private SoulBody m_NewSoulBody = new SoulBody();

    // Soul body index that the pending reroll in m_NewSoulBody belongs to.
    static private int m_NewSoulBodyIndex = -1;
    /// <summary>
    /// One row per attribute; row i is initialised with attribute index i of the current soul body.
    /// </summary>
    public SoulBodyAttrItem_GuiJieRet[] m_AttrItem_GuiJieRet = null;

    // 属性锁
    static private bool[] m_AttrGuiJieLock = new bool[6];

    // 属性是否初始化过
    static private bool m_AttrGuiJieLockInited = false;

    // 归节消耗的数目
    public UILabel m_GuiJieCostLabel = null;

    // 属性锁消耗的数目
    public UILabel m_GuiJieLockCostLabel = null;

    // 战斗力
    public UILabel m_CombatValueLabel = null;

    // 变化的战斗力
    public UILabel m_NewCombatValueLabel = null;

    // 战斗力增加的提示箭头
    public GameObject m_CombatValueUpArrow = null;

    // 战斗力减少的提示箭头
    public GameObject m_CombatValueDownArrow = null;

    // 旧战斗力
    private int m_OldCombatValue;

    // 魂体下标( m_NewSoulBody 等于这个下标的 魂体 )
    private int m_SoulBodyIndex = -1;

    private void OnEnable()
    {
        m_Instance = this;
    }

    private void OnDisable()
    {
        m_Instance = null;
        // Cleared together with the baseline so a later Show starts from fresh values.
        m_SoulBodyIndex = -1;
        m_OldCombatValue = 0;
    }

    static public SoulBodyWindow_GuiJieRet Instance()
    {
        return m_Instance;
    }

    static public bool[] AttrGuiJieLock
    {
        get { return m_AttrGuiJieLock; }
    }

    /// <summary>
    /// Clears the pending reroll and the lock flags, and resets the inited flag so the next Show
    /// clears the locks again.
    /// </summary>
    static public void CleanGuiJieRet()
    {
        if ( null != m_NewSoulBody )
        {
            m_NewSoulBody.CleanUp();
        }

        // 归节锁
        if ( null != m_AttrGuiJieLock )
        {
            for ( int i = 0; i < m_AttrGuiJieLock.Length; ++i )
            {
                m_AttrGuiJieLock[i] = false;
            }
        }

        m_AttrGuiJieLockInited = false;
    }

    /// <summary>
    /// Clears only the pending reroll; lock flags and the inited flag are kept.
    /// </summary>
    static public void CleanNewSoulBody()
    {
        if ( null != m_NewSoulBody )
        {
            m_NewSoulBody.CleanUp();
        }
    }

    /// <summary>
    /// Returns without activating the window if the index has no soul body; m_SoulBodyIndex is set
    /// before the helpers because each of them re-reads the soul body through that field.
    /// </summary>
    public void Show( int nSoulBodyIndex )
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( nSoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        this.gameObject.SetActive( true );

        // Lock flags are cleared only on the first Show after start or after CleanGuiJieRet, so
        // they survive closing and reopening the window.
        if ( !m_AttrGuiJieLockInited )
        {
            // 归节锁
            for ( int i = 0; i < m_AttrGuiJieLock.Length; ++i )
            {
                m_AttrGuiJieLock[i] = false;
            }

            m_AttrGuiJieLockInited = true;
        }

        m_SoulBodyIndex = nSoulBodyIndex;
        InitAttrItem();
        UpdateGuiJieCost();
        UpdateGuiJieLockCost();
        InitCombatValue();
    }

    /// <summary>
    /// Stores the baseline in m_OldCombatValue, which HandleGuiJieResult compares against, and
    /// hides any earlier change label and arrows.
    /// </summary>
    private void InitCombatValue()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        if ( null == ObjManager.MainPlayer )
        {
            return;
        }

        m_OldCombatValue = SoulBodyTool.GetSoulBodyCombatValue( cSoulBody, ObjManager.MainPlayer.Profession );
        m_CombatValueLabel.text = StrDictionary.GetClientDictionaryString( "#{8719}", m_OldCombatValue );
        m_NewCombatValueLabel.text = string.Empty;
        m_CombatValueUpArrow.SetActive( false );
        m_CombatValueDownArrow.SetActive( false );
    }
    /// <summary>
    /// Without a pending reroll of this soul body, each row shows the stored attributes. With one,
    /// each row shows the rerolled values; rows beyond its attribute count are left unchanged.
    /// </summary>
    private void InitAttrItem()
    {
        if ( null == m_NewSoulBody )
        {
            return;
        }

        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        // m_NewSoulBodyIndex tells which soul body the shared static reroll belongs to, so opening
        // the window on a different soul body falls back to the stored values.
        for ( int i = 0; i < m_AttrItem_GuiJieRet.Length; ++i )
        {
            if ( !m_NewSoulBody.IsValid() || m_NewSoulBodyIndex != m_SoulBodyIndex )
            {
                m_AttrItem_GuiJieRet[i].InitUpdateAttr( cSoulBody, i );
            }
            else if ( i < m_NewSoulBody.Attrs.Length )
            {
                m_AttrItem_GuiJieRet[i].Init( cSoulBody, i, m_NewSoulBody.Attrs[i].AssistAttrType, m_NewSoulBody.Attrs[i].MainAttrValue, m_NewSoulBody.Attrs[i].AssistAttrValue );
            }
        }
    }

    public void OnCloseClick()
    {
        this.gameObject.SetActive( false );
    }

    public void OnOKClick()
    {
        // SaveOK runs only if the player confirms dialog 8783.
        MessageBoxController.OpenOKCancelBox( 8783, -1, SaveOK, null );
    }

    // 确认回归
    private void SaveOK()
    {
        // No fields are set on the confirm packet before it is sent.
        CG_SOULBODY_GUIJIE_CONFIRM_PAK cToServerPacket = new CG_SOULBODY_GUIJIE_CONFIRM_PAK( );
        cToServerPacket.SendPacket();

        // 等待界面刷新操作重节包和属性锁
        PowerUpLogic.WaitValueChange();
    }

    /// <summary>
    /// The cost row is keyed by the number of active attributes; the label shows owned over needed,
    /// e.g. 3 owned of 5 needed gives "3/5". A missing table row leaves the label unchanged.
    /// </summary>
    private void UpdateGuiJieCost()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        // 激活属性数量
        int nActiveAttrCount = SoulBodyTool.GetSoulBodyActiveAttrCount( cSoulBody );

        Games.Table.Tab_SoulBodyGuijie cTabGuiJie = Games.Table.TableManager.GetSoulBodyGuijieByID( nActiveAttrCount , 0);
        if ( null == cTabGuiJie )
        {
            return;
        }

        Games.Table.Tab_CommonItem cTabCommonItem = Games.Table.TableManager.GetCommonItemByID( cTabGuiJie.NeedItemId , 0);
        if ( null == cTabCommonItem )
        {
            return;
        }

        // 背包里有的物品数量 / 所需物品数目
        int nItemCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabGuiJie.NeedItemId );
        m_GuiJieCostLabel.text = string.Format( "{0}/{1}", nItemCount, cTabGuiJie.NeedItemCount );
    }

    /// <summary>
    /// With no locks, row 1 only supplies the item to count and the label shows owned over 0; with
    /// n locks row n gives both, e.g. 2 locks whose row needs 4 shows "owned/4".
    /// </summary>
    private void UpdateGuiJieLockCost()
    {
        // 已选属性锁的数目
        int nLockCount = GetGuiJieLockCount();

        if ( 0 == nLockCount )
        {
            Games.Table.Tab_SoulBodyLock cTabLock = Games.Table.TableManager.GetSoulBodyLockByID( nLockCount + 1 , 0);
            if ( null == cTabLock )
            {
                return;
            }

            Games.Table.Tab_CommonItem cTabCommonItem = Games.Table.TableManager.GetCommonItemByID( cTabLock.LockNeedItemId , 0);
            if ( null == cTabCommonItem )
            {
                return;
            }

            // 背包里有的物品数量 / 所需物品数目
            int nItemCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabLock.LockNeedItemId );
            m_GuiJieLockCostLabel.text = string.Format( "{0}/{1}", nItemCount, 0 );
        }
        else
        {
            Games.Table.Tab_SoulBodyLock cTabLock = Games.Table.TableManager.GetSoulBodyLockByID( nLockCount , 0);
            if ( null == cTabLock )
            {
                return;
            }

            Games.Table.Tab_CommonItem cTabCommonItem = Games.Table.TableManager.GetCommonItemByID( cTabLock.LockNeedItemId , 0);
            if ( null == cTabCommonItem )
            {
                return;
            }

            // 背包里有的物品数量 / 所需物品数目
            int nItemCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabLock.LockNeedItemId );
            m_GuiJieLockCostLabel.text = string.Format( "{0}/{1}", nItemCount, cTabLock.LockNeedItemCount );
        }
    }

    // 已上的属性锁的个数
    public int GetAttrGuiJieLockCount()
    {
        int nLockCount = 0;

        for ( int i = 0; i < m_AttrItem_GuiJieRet.Length; ++i )
        {
            if ( m_AttrItem_GuiJieRet[i].GuiJieLock )
            {
                ++nLockCount;
            }
        }

        return nLockCount;
    }

    /// <summary>
    /// Called after a lock toggle; when a valid reroll is pending it shows notice 8780, and the
    /// lock cost label is refreshed in either case.
    /// </summary>
    public void HandleAttrGuiJieLockClick()
    {
        if ( null != m_NewSoulBody && m_NewSoulBody.IsValid()  )
        {
            Utils.CentreNotice( 8780 );
        }

        UpdateGuiJieLockCost();
    }

    /// <summary>
    /// The reroll item is checked before the lock item, so only the first shortage opens a buy
    /// prompt; the request is sent only when both are covered.
    /// </summary>
    public void OnGuiJieClick()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        // Also bounds the index against SoulBodyData before it goes into the packet.
        if ( m_SoulBodyIndex < 0 || m_SoulBodyIndex >= GameManager.PlayerDataPool.SoulBodyData.Length )
        {
            return;
        }

        // 激活属性数量
        int nActiveAttrCount = SoulBodyTool.GetSoulBodyActiveAttrCount( cSoulBody );

        Games.Table.Tab_SoulBodyGuijie cTabGuiJie = Games.Table.TableManager.GetSoulBodyGuijieByID( nActiveAttrCount , 0);
        if ( null == cTabGuiJie )
        {
            return;
        }

        Games.Table.Tab_CommonItem cTabCommonItem = Games.Table.TableManager.GetCommonItemByID( cTabGuiJie.NeedItemId , 0);
        if ( null == cTabCommonItem )
        {
            return;
        }

        // 已选属性锁的数目
        int nLockCount = GetGuiJieLockCount();

        int nLockItemId = -1;
        int nLockItemNumber = 0;
        string strLockItemName = string.Empty;
        // The lock table is read only when at least one row is locked, so with zero locks no lock
        // item is required.
        if ( nLockCount > 0 )
        {
            Games.Table.Tab_SoulBodyLock cTabLock = Games.Table.TableManager.GetSoulBodyLockByID( nLockCount , 0);
            if ( null == cTabLock )
            {
                return;
            }

            Games.Table.Tab_CommonItem cTabLockCommonItem = Games.Table.TableManager.GetCommonItemByID( cTabLock.LockNeedItemId , 0);
            if ( null == cTabLockCommonItem )
            {
                return;
            }

            nLockItemId = cTabLock.LockNeedItemId;
            nLockItemNumber = cTabLock.LockNeedItemCount;
            strLockItemName = cTabLockCommonItem.Name;
        }

        if ( GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabGuiJie.NeedItemId ) < cTabGuiJie.NeedItemCount )
        {
            MessageBoxController.OpenOKCancelBox( StrDictionary.GetClientDictionaryString( "#{8535}", cTabCommonItem.Name ), string.Empty, BuyGuiJieItemOK );
        }
        else if ( nLockCount > 0 && GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( nLockItemId ) < nLockItemNumber )
        {
            MessageBoxController.OpenOKCancelBox( StrDictionary.GetClientDictionaryString( "#{8535}", strLockItemName ), string.Empty, BuyGuiJieLockItemOK );
        }
        else
        {
            CG_SOULBODY_GUIJIE_PAK cToServerPacket = new CG_SOULBODY_GUIJIE_PAK( );
            cToServerPacket.data.soulbodyindex = m_SoulBodyIndex;

            // Each locked row contributes its AttrIndex, not its position in the row array.
            for ( int i = 0; i < m_AttrItem_GuiJieRet.Length; ++i )
            {
                if ( m_AttrItem_GuiJieRet[i].GuiJieLock )
                {
                    cToServerPacket.data.lockindex.Add( m_AttrItem_GuiJieRet[i].AttrIndex );
                }
            }

            cToServerPacket.SendPacket();
        }
    }

    /// <summary>
    /// Recomputes the needed item from the current active attribute count, then opens the mall on
    /// that item.
    /// </summary>
    private void BuyGuiJieItemOK()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        if ( m_SoulBodyIndex < 0 || m_SoulBodyIndex >= GameManager.PlayerDataPool.SoulBodyData.Length )
        {
            return;
        }

        // 激活属性数量
        int nActiveAttrCount = SoulBodyTool.GetSoulBodyActiveAttrCount( cSoulBody );

        Games.Table.Tab_SoulBodyGuijie cTabGuiJie = Games.Table.TableManager.GetSoulBodyGuijieByID( nActiveAttrCount , 0);
        if ( null == cTabGuiJie )
        {
            return;
        }

        ShoppingMallController.ShowShangCheng( cTabGuiJie.NeedItemId, ShoppingMallController.FromType.SoulBodyGuiJie );
    }

    /// <summary>
    /// Picks the lock row the same way UpdateGuiJieLockCost does, so the mall opens on the item
    /// shown in the lock cost label.
    /// </summary>
    private void BuyGuiJieLockItemOK()
    {
        Games.Table.Tab_SoulBodyLock cTabLock = null;

        // 已选属性锁的数目
        int nLockCount = GetGuiJieLockCount();

        if ( 0 == nLockCount )
        {
            cTabLock = Games.Table.TableManager.GetSoulBodyLockByID( nLockCount + 1 , 0);
        }
        else
        {
            cTabLock = Games.Table.TableManager.GetSoulBodyLockByID( nLockCount , 0);
        }

        if ( null == cTabLock )
        {
            return;
        }

        ShoppingMallController.ShowShangCheng( cTabLock.LockNeedItemId, ShoppingMallController.FromType.SoulBodyGuiJie );
    }

    private int GetGuiJieLockCount()
    {
        int nLockCount = 0;

        for ( int i = 0; i < m_AttrItem_GuiJieRet.Length; ++i )
        {
            if ( m_AttrItem_GuiJieRet[i].GuiJieLock )
            {
                ++nLockCount;
            }
        }

        return nLockCount;
    }

    /// <summary>
    /// Opens the mall directly, without the shortage prompt used in OnGuiJieClick.
    /// </summary>
    public void OnBuyGuiJieItemClick()
    {
        BuyGuiJieItemOK();
    }

    public void OnBuyGuiJieLockItemClick()
    {
        BuyGuiJieLockItemOK();
    }

    /// <summary>
    /// Refreshes the rows and the baseline combat value for the displayed soul body only; cost
    /// labels are refreshed by HandleUpdateItem.
    /// </summary>
    public void HandleUpdateSoulBody( int index )
    {
        if ( m_SoulBodyIndex != index )
        {
            return;
        }

        InitAttrItem();
        InitCombatValue();
    }

    /// <summary>
    /// Results for another soul body, or arriving while the window is closed (index -1), are
    /// ignored.
    /// </summary>
    public void HandleGuiJieResult( ProtobufPacket.GC_SOULBODY_GUIJIE_RET pak )
    {
        // 还没打开窗口
        if ( m_SoulBodyIndex != pak.soulbodyindex )
        {
            return;
        }

        if ( null == ObjManager.MainPlayer )
        {
            return;
        }

        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( pak.soulbodyindex );
        if ( null == cSoulBody )
        {
            return;
        }

        if ( null == m_NewSoulBody )
        {
            return;
        }

        // 清理掉临时魂体
        m_NewSoulBody.CleanUp();
        // Copying the stored soul body first keeps every field the packet does not carry equal to
        // the current values.
        m_NewSoulBody.CopyFrom( cSoulBody );
        m_NewSoulBodyIndex = pak.soulbodyindex;

        // 替换临时魂体上的属性
        for ( int i = 0; i < m_NewSoulBody.Attrs.Length && i < pak.attr.Count; ++i )
        {
            var cAttr = pak.attr[i];
            m_NewSoulBody.Attrs[i].AssistAttrType = cAttr.assistattrtype;
            m_NewSoulBody.Attrs[i].MainAttrValue = cAttr.mainattrvalue;
            m_NewSoulBody.Attrs[i].AssistAttrValue = cAttr.assistattrvalue;
        }

        // 重新设置属性条目显示
        for ( int i = 0; i < m_AttrItem_GuiJieRet.Length && i < pak.attr.Count; ++i )
        {
            m_AttrItem_GuiJieRet[i].Init( cSoulBody, i, m_NewSoulBody.Attrs[i].AssistAttrType, m_NewSoulBody.Attrs[i].MainAttrValue, m_NewSoulBody.Attrs[i].AssistAttrValue );
        }

        // 战斗力变化
        int nNewCombatValue = SoulBodyTool.GetSoulBodyCombatValue( m_NewSoulBody, ObjManager.MainPlayer.Profession );
        if ( nNewCombatValue > m_OldCombatValue )
        {
            m_NewCombatValueLabel.text = string.Format( "+{0}", ( nNewCombatValue - m_OldCombatValue ) );
            m_CombatValueUpArrow.SetActive( true );
            m_CombatValueDownArrow.SetActive( false );
        }
        else if ( nNewCombatValue < m_OldCombatValue )
        {
            m_NewCombatValueLabel.text = string.Format( "-{0}", ( m_OldCombatValue - nNewCombatValue ) );
            m_CombatValueUpArrow.SetActive( false );
            m_CombatValueDownArrow.SetActive( true );
        }
        else
        {
            m_NewCombatValueLabel.text = string.Empty;
            m_CombatValueUpArrow.SetActive( false );
            m_CombatValueDownArrow.SetActive( false );
        }
    }

    /// <summary>
    /// Refreshes both owned/needed labels after the backpack contents change.
    /// </summary>
    public void HandleUpdateItem()
    {
        UpdateGuiJieCost();
        UpdateGuiJieLockCost();
    }
}
