/*
 * Drives the last step of a profession change: equipment slots plus a pop-up list for picking one
 * perfusion attribute per slot, then a confirm dialog that sends the change request. On the first
 * enable, equipped items are bound to the ChangeProEquipItem slots. A slot calls ShowSelectAttr
 * with a callback and its position. A later button click goes through SetSelectPFAttr to that
 * callback. OpOKChange reads each slot's SelectPos and SelectAttrId into the outgoing packet.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;
using Games.Item;
using Games.Table;

public class ChangeProfessionStep3 : MonoBehaviour {
    public ChangeProEquipItem[] m_EquipItem;
    public GameObject m_ShuXingSelect;
    public UILabel[] m_AttrList;
    public UIButton[] m_AttrObj;

    public delegate void SelectAttrCall(int pos, int attrid);
    private SelectAttrCall m_SelectAttrClick = null;

    private bool mIsInit = false;

    /// <summary>
    /// Parallel to m_IsActive and to the five pop-up buttons: index n holds the attribute id shown
    /// on button n, or -1 when nothing was placed there.
    /// </summary>
    private int[] m_AttrId = new int[] { -1, -1, -1, -1, -1 };

    /// <summary>
    /// Only slots marked true here pass a click through to the callback.
    /// </summary>
    private bool[] m_IsActive = new bool[] { false, false, false, false, false };

    /// <summary>
    /// Slot position passed back to the callback, kept from ShowSelectAttr until CloseSelectAttr
    /// resets it to -1.
    /// </summary>
    private int mClickPos = -1;

    /// <summary>
    /// Each enable hides the pop-up and drops any pending callback, but slots are filled only on
    /// the first enable.
    /// </summary>
    void OnEnable() {
        m_ShuXingSelect.SetActive(false);
        this.m_SelectAttrClick = null;
        mClickPos = -1;

        if (!mIsInit) {
            // 初始化各位置可以洗炼的装备
            int equip_pos = 0;
            ItemPack pack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_EQUIPPACK);
            for (int i = 0; i < pack.ContainerSize; i++) {
                // Container index 9 never gets a slot, so the items after it shift down one slot
                // each.
                if (i == 9) continue;
                Item item = pack.GetItem(i);
                if (item != null && item.IsValid()) {
                    // Slots fill in container order, empty ones included, until m_EquipItem runs
                    // out; extra container entries are ignored.
                    if (equip_pos >= 0 && equip_pos < m_EquipItem.Length) {
                        m_EquipItem[equip_pos].InitItem(item, this);
                        equip_pos++;
                    }
                } else {
                    if (equip_pos >= 0 && equip_pos < m_EquipItem.Length) {
                        m_EquipItem[equip_pos].InitEmpty(this);
                        equip_pos++;
                    }
                }
            }

            mIsInit = true;
        }
    }

    public void OnClickPrev() {
        this.gameObject.SetActive(false);
        if (ChangeProfession.Instance() != null) {
            ChangeProfession.Instance().m_Step3.SetActive(true);
        }
    }

    /// <summary>
    /// 显示选择属性
    /// </summary>
    /// <param name="equip_atktype">装备类型</param>
    public void ShowSelectAttr(int equip_atktype, int[] showattr, SelectAttrCall func, int click_pos) {
        this.m_SelectAttrClick = func;
        this.mClickPos = click_pos;

        // Clears all five buttons so entries from an earlier call can't be selected again.
        for (int i = 0; i < m_AttrId.Length && i < m_IsActive.Length; ++i) {
            m_AttrId[i] = -1;
            m_IsActive[i] = false;
        }

        m_ShuXingSelect.SetActive(true);
        int index = 0;
        Dictionary<int, List<Tab_EquipPerfusionAttrId>> dic = TableManager.GetEquipPerfusionAttrId();
        foreach (KeyValuePair<int, List<Tab_EquipPerfusionAttrId>> kv in dic) {
            if (kv.Value != null && kv.Value.Count > 0) {
                foreach (Tab_EquipPerfusionAttrId tab in kv.Value) {
                    if (tab == null) continue;
                    // Only table rows whose AttrType matches the slot's type are listed.
                    if (tab.AttrType != equip_atktype) continue;
                    // index still counts matches past the fifth, so those rows are dropped rather
                    // than written out of range.
                    if (index >= 0 && index < m_AttrId.Length && index < m_AttrList.Length && index < m_IsActive.Length && index < m_AttrObj.Length) {
                        m_AttrId[index] = tab.Id;

                        // The slot's current attribute gets its own colour tag and an enabled
                        // button, but stays inactive, so clicking it only closes the pop-up.
                        if (click_pos >= 0 && click_pos < showattr.Length && showattr[click_pos] == tab.Id) {
                            m_AttrList[index].text = "[10970B]" + GlobeVar.GetCombatAttrNameByType(tab.Id);
                            m_AttrObj[index].isEnabled = true;
                        } else if (ChangeProEquipItem.IsHavePerfusionAttr(tab.Id, showattr)) {
                            m_AttrList[index].text = "[2E1405]" + GlobeVar.GetCombatAttrNameByType(tab.Id);
                            m_AttrObj[index].isEnabled = false;
                        } else {
                            m_AttrList[index].text = "[2E1405]" + GlobeVar.GetCombatAttrNameByType(tab.Id);
                            m_IsActive[index] = true;
                            m_AttrObj[index].isEnabled = true;
                        }
                    }

                    index++;
                }
            }
        }
    }

    public void CloseSelectAttr() {
        this.m_SelectAttrClick = null;
        this.mClickPos = -1;
        m_ShuXingSelect.SetActive(false);
    }

    /// <summary>
    /// Selection must run before CloseSelectAttr, which clears the callback and click position that
    /// SetSelectPFAttr needs.
    /// </summary>
    public void SelectPFAttr01() {
        SetSelectPFAttr(0);
        CloseSelectAttr();
    }

    public void SelectPFAttr02() {
        SetSelectPFAttr(1);
        CloseSelectAttr();
    }
    public void SelectPFAttr03() {
        SetSelectPFAttr(2);
        CloseSelectAttr();
    }
    public void SelectPFAttr04() {
        SetSelectPFAttr(3);
        CloseSelectAttr();
    }
    public void SelectPFAttr05() {
        SetSelectPFAttr(4);
        CloseSelectAttr();
    }

    private void SetSelectPFAttr(int pos) {
        if (pos >= 0 && pos < m_AttrId.Length && pos < m_IsActive.Length) {
            if (!m_IsActive[pos]) {
                return;
            }
            if (m_SelectAttrClick != null) {
                m_SelectAttrClick.Invoke(mClickPos, m_AttrId[pos]);
            }
        }
    }

    public void OnClickChange() {
        if (ChangeProfession.Instance() != null) {
            // Builds the confirm text from the profession chosen in step 1.
            string content = StrDictionary.GetClientDictionaryString("#{8126}", Utils.GetProfessionName(ChangeProfession.Instance().m_Step1.CurSelPro));
            MessageBoxController.OpenOKCancelBox(content, string.Empty, OpOKChange, OpCancel, MessageBoxController.PASSWORD.INVALID);
        }
    }

    void OpOKChange() {
        if (ChangeProfession.Instance() != null) {
            CG_CHANGE_PROFESSION_PAK pak = new CG_CHANGE_PROFESSION_PAK();
            pak.data.newProfession = ChangeProfession.Instance().m_Step1.CurSelPro;
            // perfusionPos and perfusionAttr are parallel lists in slot order, one entry per slot,
            // including empty ones.
            for (int i = 0; i < m_EquipItem.Length; ++i) {
                pak.data.perfusionPos.Add(m_EquipItem[i].SelectPos);
                pak.data.perfusionAttr.Add(m_EquipItem[i].SelectAttrId);
            }

            pak.SendPacket();
        }
    }

    /// <summary>
    /// Cancel does nothing, so the selections stay as they were.
    /// </summary>
    void OpCancel() {

    }
}
