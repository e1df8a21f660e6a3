/*
 * Shows the dialog that unlocks one attribute slot of a soul body. Show validates the indices,
 * reads the slot's required item from the active attribute table, fills the labels and remembers
 * the indices. OnUnlockClick repeats the checks, adds a level check and an item count check, then
 * either offers a mall purchase through BuyOK or sends the unlock packet and closes. Both indices
 * return to -1 on disable, so they only hold values set by a successful Show.
 */
using Games.Table;
using UnityEngine;


// 魂体解锁窗口
public class SoulBodyWindow_Unlock : MonoBehaviour
{
    public UILabel m_TitleLabel = null;
    public UILabel m_OwnItemNameLabel = null;
    public UILabel m_OwnItemCountLabel = null;

    private int m_SoulBodyIndex = -1;
    private int m_AttrIndex = -1;

    private void OnDisable()
    {
        m_SoulBodyIndex = -1;
        m_AttrIndex = -1;
    }

    public void Show( int nSoulBodyIndex, int nAttrIndex )
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( nSoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        // The attribute index must fall inside the soul body's Attrs before it is used as a table
        // ID.
        if ( nAttrIndex < 0 || nAttrIndex >= cSoulBody.Attrs.Length )
        {
            return;
        }

        // The table is keyed by attribute index, so each slot has its own item, count and level
        // requirement.
        Tab_SoulBodyActiveAttr cTabAttr = TableManager.GetSoulBodyActiveAttrByID( nAttrIndex , 0);
        if ( null == cTabAttr )
        {
            return;
        }

        Tab_CommonItem cTabCommonItem = TableManager.GetCommonItemByID( cTabAttr.NeedItemId , 0);
        if ( null == cTabCommonItem )
        {
            return;
        }

        // The window is activated only after every lookup has succeeded, so it is never shown with
        // unfilled labels.
        this.gameObject.SetActive( true );

        m_TitleLabel.text = StrDictionary.GetClientDictionaryString( "#{8527}", cTabCommonItem.Name, cTabAttr.NeedItemCount );
        m_OwnItemNameLabel.text = StrDictionary.GetClientDictionaryString( "#{8528}", cTabCommonItem.Name );
        m_OwnItemCountLabel.text = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabAttr.NeedItemId ).ToString();

        m_SoulBodyIndex = nSoulBodyIndex;
        m_AttrIndex = nAttrIndex;
    }

    public void OnCancelClick()
    {
        this.gameObject.SetActive( false );
    }

    /// <summary>
    /// Repeats Show's checks because the player's level and backpack can change while the dialog is
    /// open.
    /// </summary>
    public void OnUnlockClick()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        if ( m_AttrIndex < 0 || m_AttrIndex >= cSoulBody.Attrs.Length )
        {
            return;
        }

        Tab_SoulBodyActiveAttr cTabAttr = TableManager.GetSoulBodyActiveAttrByID( m_AttrIndex, 0);
        if ( null == cTabAttr )
        {
            return;
        }

        if ( null == ObjManager.MainPlayer )
        {
            return;
        }

        // Level is checked before items; a low level shows notice 7733 and sends nothing.
        if ( ObjManager.MainPlayer.Level < cTabAttr.NeedLevel )
        {
            Utils.CentreNotice( 7733 );
            return;
        }

        Tab_CommonItem cTabCommonItem = TableManager.GetCommonItemByID( cTabAttr.NeedItemId , 0);
        if ( null == cTabCommonItem )
        {
            return;
        }

        // A shortage opens purchase prompt 8537, otherwise the unlock packet is sent with both
        // stored indices.
        if ( GameManager.PlayerDataPool.BackPack.GetItemCountByDataId( cTabAttr.NeedItemId ) < cTabAttr.NeedItemCount )
        {
            MessageBoxController.OpenOKCancelBox( StrDictionary.GetClientDictionaryString( "#{8537}", cTabCommonItem.Name ), string.Empty, BuyOK );
        }
        else 
        {
            CG_SOULBODY_YINGBIAN_PAK cToServerPacket = new CG_SOULBODY_YINGBIAN_PAK( );
            cToServerPacket.data.soulbodyindex = m_SoulBodyIndex;
            cToServerPacket.data.attrindex = m_AttrIndex;
            cToServerPacket.SendPacket();

            // 关闭窗体
            this.gameObject.SetActive( false );

            // 等待界面刷新操作重节包和属性锁
            PowerUpLogic.WaitValueChange();
        }
    }

    /// <summary>
    /// Opens the mall on the slot's required item with the SoulBody source, then closes this
    /// dialog.
    /// </summary>
    private void BuyOK()
    {
        SoulBody cSoulBody = GameManager.PlayerDataPool.GetSoulBodyByIndex( m_SoulBodyIndex );
        if ( null == cSoulBody )
        {
            return;
        }

        if ( m_AttrIndex < 0 || m_AttrIndex >= cSoulBody.Attrs.Length )
        {
            return;
        }

        Tab_SoulBodyActiveAttr cTabAttr = TableManager.GetSoulBodyActiveAttrByID( m_AttrIndex , 0);
        if ( null == cTabAttr )
        {
            return;
        }

        ShoppingMallController.ShowShangCheng( cTabAttr.NeedItemId, ShoppingMallController.FromType.SoulBody );

        this.gameObject.SetActive( false );
    }
}
