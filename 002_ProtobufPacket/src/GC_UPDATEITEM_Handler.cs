/*
 * Applies a server update to one slot of an item pack and refreshes whatever depends on that pack.
 * The slot's existing Item is rebuilt from the packet, and its validity, guid and data id are read
 * first so the handler can tell what changed. That comparison drives the pack's new-item list and
 * several window updates. The pool-wide pack callbacks run only when the packet is not marked
 * dirty, but open windows are refreshed either way.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtobufPacket;
using Games.Item;

public class GC_UPDATEITEM_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATEITEM packet)
    {
        if (packet == null)
            return;

        int itemPackType = packet.packtype;
        int itemPackIndex = packet.packindex;
        bool isDirty = packet.packdirty;

        ItemPack itemPack = GameManager.PlayerDataPool.GetItemPack((ItemPack.Type)itemPackType);
        // If the pack or the slot's item object is missing, nothing is updated.
        if (itemPack != null)
        {
            Item item = itemPack.GetItem(itemPackIndex);
            if (item != null)
            {
                // These values are captured before the rebuild, because afterwards item describes
                // the new contents.
                bool oldValidity = item.IsValid();
                ulong oldGuid = item.Guid;
                int oldDataID = item.DataID;
                ItemTool.BuildFromProtoItem(ref item, packet.item);
                bool currValidity = item.IsValid();
                AppScoreData.CheckGoodItem(item.DataID);

                //向新获得物品列表里添加物品
                if (!oldValidity && currValidity)
                {
                    // Example: a slot that was invalid and now holds a valid item adds the new
                    // guid. An item that was already valid is never added here, even if its guid
                    // changed.
                    itemPack.NewItemList.Add(item.Guid);
                }

                //删除新获得物品
                if (oldValidity && itemPack.NewItemList.Contains(oldGuid))
                {
                    // Any update to a slot that was valid removes the old guid, so replacing or
                    // modifying an item clears its new mark. An item that has just appeared is
                    // kept, because oldValidity is false.
                    itemPack.NewItemList.Remove(oldGuid);
                }

                if (itemPackType == (int)ItemPack.Type.TYPE_BACKPACK)
                {
                    // For dirty packets the pool-wide backpack callback is skipped, but the window
                    // refreshes below still run.
                    if (!isDirty)
                        GameManager.PlayerDataPool.OnUpdateItem_BackPack();
                    //判断是否开启装备强化
                    if (EquipIntensityController.Instance() != null)
                        EquipIntensityController.Instance().UpdateInterfaceInfo(item, false, oldDataID, false, oldGuid);
                    if (MagicWeaponController.Instance() != null)
                    {
                        MagicWeaponController.Instance().OnRefreshOutlookList();
                        MagicWeaponController.Instance().OnItemTalismanBloodRefineRefresh();
                    }

                    //判断是否在天工炼化界面
                    if (TianGongController.Instance() != null)
                        TianGongController.Instance().UpdateStufInfo(item, oldDataID);
                    if (TalismanCastVigourLogic.Instance() != null)
                        TalismanCastVigourLogic.Instance().UpdateDaojuCount();
                    if (TalismanFVElementsLogic.Instance() != null)
                        TalismanFVElementsLogic.Instance().UpdateYongyouItemCount();
                    if (OpenBoxKeyController.Instance() != null)
                        OpenBoxKeyController.Instance().HandleUpdateItem();
                    if (GemSlotLevelupWindow.Instance() != null)
                    {
                        // The cost is recomputed for going from the window's current gem slot
                        // level to the next level.
                        int curLevel = GemSlotLevelupWindow.Instance().m_CurGemSlotLevel;
                        GemSlotLevelupWindow.Instance().UpdateCost(curLevel, curLevel + 1);
                    }
                    if (SoulBodyController.Instance() != null)
                        SoulBodyController.Instance().HandleUpdateItem();
                    if (SoulBodyWindow_GuiJieRet.Instance() != null)
                        SoulBodyWindow_GuiJieRet.Instance().HandleUpdateItem();
                    // Every backpack update is also passed to GuildStuffFightData, whatever the
                    // item is.
                    GuildStuffFightData.OnCheckItem(item);
                }
                else if (itemPackType == (int)ItemPack.Type.TYPE_EQUIPPACK)
                {
                    if (!isDirty)
                        GameManager.PlayerDataPool.OnUpdateItem_EquipPack();
                    //判断是否打开装备强化界面
                    if (EquipIntensityController.Instance() != null)
                    {
                        // A guid that differs from before means the slot now holds another item,
                        // and this is passed on as bDirectBackpackSelect.
                        bool bDirectBackpackSelect = false;
                        if (oldGuid != item.Guid)
                        {
                            bDirectBackpackSelect = true;
                        }
                        EquipIntensityController.Instance().UpdateInterfaceInfo(item, true, oldDataID, bDirectBackpackSelect, oldGuid);
                    }
                    // The talisman views refresh only when the updated item is the one currently
                    // in the talisman equip slot.
                    if (item.IsTalisman() &&
                        item.Guid == GameManager.PlayerDataPool.EquipPack.GetItem((int)(EquipPackType.TALISMAN)).Guid)
                    {
                        if (MagicWeaponController.Instance() != null)
                        {
                            MagicWeaponController.Instance().OnRefreshJuqiWin();
                            MagicWeaponController.Instance().OnRefreshGuanmoWin();
                            MagicWeaponController.Instance().OnRefreshInherit();
                            MagicWeaponController.Instance().OnItemTalismanBloodRefineRefresh();
                        }
                    }

                    //判断继承基础属性改变
                    if (oldGuid != ulong.MaxValue && item.Guid != ulong.MaxValue)
                    {
                        // Inheritance is checked only when neither guid is ulong.MaxValue and the
                        // two guids differ.
                        if (oldGuid != item.Guid && ObjManager.MainPlayer != null)
                        {
                            ObjManager.MainPlayer.CheckInheritOnChangeEquip(oldGuid, item);
                        }
                    }

                }
                else if (itemPackType == (int)ItemPack.Type.TYPE_BUYBACKPACK)
                {
                    // The buyback and storage packs run only their pool callback, and only for
                    // packets that are not dirty.
                    if (!isDirty)
                        GameManager.PlayerDataPool.OnUpdateItem_BuyBackPack();
                }
                else if (itemPackType == (int)ItemPack.Type.TYPE_STORAGEPACK)
                {
                    if (!isDirty)
                        GameManager.PlayerDataPool.OnUpdateItem_StoragePack();
                }
            }
        }
    }
}
