/*
 * Shows one box together with how many of its key item the player holds, and sends requests to use
 * those keys from the backpack. Init must run first, because it stores the key's data id that
 * every click handler reads. A single use picks one stack, preferring a bound one. A batch use
 * asks for a count through NumericKeyboardWindow, and its callback then spreads that count over
 * bound stacks before unbound ones.
 */
using UnityEngine;
using Games.Item;

public class OpenBoxKeyItem : MonoBehaviour
{
    public KnapsackItem m_BoxItem;
    public UILabel m_BoxNameLabel;
    public UILabel m_BoxDescLabel;
    public UILabel m_KeyCountLabel;

    /// <summary>
    /// A value of -1 means Init has not run with a table row, so both use handlers return without
    /// doing anything.
    /// </summary>
    private int m_KeyDataId = -1;

    public void Init(Games.Table.Tab_OpenBoxKey tBoxKey)
    {
        if (tBoxKey == null)
        {
            return;
        }

        // A temporary Item with only DataID set is enough to show the box's icon and name; it is
        // not taken from the backpack.
        Games.Item.Item tItem = new Games.Item.Item();
        tItem.DataID = tBoxKey.BoxDataId;

        m_BoxItem.Init_Item(tItem, new KnapsackItem.Click(KnapsackItem.ClickOpenInfoTips), false);
        m_BoxNameLabel.text = tItem.GetName();
        m_BoxDescLabel.text = tBoxKey.BoxDesc;
        // The count shown is for the key, whose data id is tBoxKey.Id, and not for the box.
        m_KeyCountLabel.text = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tBoxKey.Id).ToString();
        m_KeyDataId = tBoxKey.Id;
    }

    public void OnUseClick()
    {
        if (m_KeyDataId == -1)
        {
            return;
        }

        if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_KeyDataId) <= 0)
        {
            return;
        }

        if (ObjManager.MainPlayer != null)
        {
            // A guid of ulong.MaxValue counts as "no stack found", so a bound key stack is used
            // first and an unbound one only when no bound stack exists.
            ulong guid = GameManager.PlayerDataPool.BackPack.GetBindItemGuidByDataID(m_KeyDataId);

            if (guid == ulong.MaxValue)
            {
                guid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(m_KeyDataId);
            }

            if (guid != ulong.MaxValue)
            {
                ObjManager.MainPlayer.PlayerUserItem(
                    guid,
                    ItemPack.Type.TYPE_BACKPACK,
                    1);
            }
        }
    }

    public void OnBatchUseClick()
    {
        if (m_KeyDataId == -1)
        {
            return;
        }

        int nTotalCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_KeyDataId);

        if (nTotalCount <= 0)
        {
            return;
        }

        // The keyboard's upper limit is capped at 99: holding 150 keys gives a range of 1..99, and
        // holding 30 gives 1..30.
        int nMaxNumber = nTotalCount > 99 ? 99 : nTotalCount;

        NumericKeyboardWindow.ShowGameNumKeyBoard(OnClickBatchUseOK, 1, nMaxNumber);
    }

    public void OnClickBatchUseOK(int value)
    {
        if (value < 1)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }


        // nCurCount holds how many keys are still to be requested. Example: value 10 with bound
        // stacks of 4 and 3 and an unbound stack of 20 sends 4, then 3, then 3 from the unbound
        // stack.
        int nCurCount = value;

        // 现将绑定的物品加入
        for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; ++i)
        {
            Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);

            if (item == null || !item.IsValid())
            {
                continue;
            }

            if (item.DataID != m_KeyDataId)
            {
                continue;
            }

            if (!item.Bind)
            {
                continue;
            }


            if (item.StackCount >= nCurCount)
            {
                ObjManager.MainPlayer.PlayerUserItem(
                    item.Guid,
                    ItemPack.Type.TYPE_BACKPACK,
                    nCurCount);
                // Setting nCurCount to zero makes the check after the loop return, so the unbound
                // pass is skipped.
                nCurCount = 0;
                break;
            }
            else
            {
                ObjManager.MainPlayer.PlayerUserItem(
                    item.Guid,
                    ItemPack.Type.TYPE_BACKPACK,
                    item.StackCount);
                // A stack smaller than the remaining count is requested in full, and the loop goes
                // on to the next matching bound slot.
                nCurCount -= item.StackCount;
            }

        }

        if (nCurCount <= 0)
        {
            return;
        }

        // Reaching this pass means every bound stack was already requested in full, so it takes
        // unbound stacks only.
        for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; ++i)
        {
            Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);

            if (item == null || !item.IsValid())
            {
                continue;
            }

            if (item.DataID != m_KeyDataId)
            {
                continue;
            }

            if (item.Bind)
            {
                continue;
            }

            if (item.StackCount >= nCurCount)
            {
                ObjManager.MainPlayer.PlayerUserItem(
                    item.Guid,
                    ItemPack.Type.TYPE_BACKPACK,
                    nCurCount);
                break;
            }
            else
            {
                ObjManager.MainPlayer.PlayerUserItem(
                    item.Guid,
                    ItemPack.Type.TYPE_BACKPACK,
                    item.StackCount);
                nCurCount -= item.StackCount;
            }
        }
    }
}
