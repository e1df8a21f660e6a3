/*
 * Drives one psychic slot cell in the UI. Init fills it from the local player's psychic data,
 * InitOtherRole does the same from a supplied list and unlocked count, and InitStaticPsychicSlot
 * shows a psychic given only by its table data id. Each path finds the slot's stage from its total
 * slot number, then sets the stage, class and equip icons, the level text and the lock overlay.
 * The fields m_CurPsychic and m_PsychicDataId record which path filled the cell, and OnSlotClick
 * reads them to choose between reporting an owned psychic and a bare data id. Press and release
 * toggle an unlock hint only while the lock overlay is active.
 */
using Games.Item;
using Games.Psychic;
using System.Collections.Generic;
using UnityEngine;

public class PsychicSlot : MonoBehaviour
{
    public GameObject m_Lock;
    public GameObject m_Choose;
	public UISprite m_EquipIcon;
    public UISprite m_StageIcon;
    public UISprite m_ClassIcon;
    public GameObject m_PsychicUnlockEff;

    public GameObject m_LockTips;
    public UILabel m_LockTipsLabel;
    public UILabel m_LevelLabel;

    /// <summary>
    /// Owned psychic shown in the slot; null when the slot is empty, locked, or was filled by
    /// InitStaticPsychicSlot.
    /// </summary>
    private Games.Psychic.Psychic m_CurPsychic;
    /// <summary>
    /// Table data id, set only by InitStaticPsychicSlot; -1 otherwise, which makes OnSlotClick skip
    /// the target-tips path.
    /// </summary>
    private int m_PsychicDataId = -1;
    /// <summary>
    /// Total slot number across all stages; stays -1 until an Init path completes, so any early
    /// return leaves SlotIndex at -1.
    /// </summary>
    private int m_SlotIndex = -1;

    public int SlotIndex
    {
        get { return m_SlotIndex; }
    }


    /// <summary>
    /// Clears the cached slot state so a re-enabled cell cannot report a stale psychic before it is
    /// initialised again.
    /// </summary>
    void OnDisable()
    {
        m_CurPsychic = null;
        m_PsychicDataId = -1;
        m_SlotIndex = -1;
    }

    public void Init(int slot)
    {
        // Reset first so every early return below leaves the cell reporting no psychic and slot
        // -1; the visible sprites keep whatever they showed before.
        m_CurPsychic = null;
        m_SlotIndex = -1;
        if (slot < 0)
        {
            return;
        }

        if (GameManager.PlayerDataPool.PlayerPsychic == null)
        {
            return;
        }

        List<Games.Psychic.Psychic> newSlotList = GameManager.PlayerDataPool.PlayerPsychic.PsychicList;
        if (newSlotList == null)
        {
            return;
        }

        // Maps the total slot number to its stage; a missing stage row aborts before any widget
        // changes.
        int psychicStageId = PsychicTool.GetStageIdByTotalSlot(slot);
        Games.Table.Tab_PsychicStage StageInfo = Games.Table.TableManager.GetPsychicStageByID(psychicStageId, 0);
        if (StageInfo == null)
        {
            return;
        }

        m_StageIcon.spriteName = StageInfo.StageIcon;
        if (m_Choose != null) m_Choose.SetActive(false);
		m_EquipIcon.spriteName = string.Empty;
        m_LevelLabel.text = string.Empty;

        // Slots up to and including CurSlot are unlocked: with CurSlot 5, slot 5 is open and slot
        // 6 shows the lock.
        if (slot <= GameManager.PlayerDataPool.PlayerPsychic.CurSlot)
        {
            m_Lock.SetActive(false);
            // Turns the total slot number into an index within its stage by subtracting the count
            // for the previous stage id; if that count is 6, slot 8 becomes index 2, which picks
            // the class icon from the stage row.
            int stageSlotCount = PsychicTool.GetPsychicTotalSlotCount(psychicStageId - 1);
            int slotIndex = slot - stageSlotCount;
            m_ClassIcon.spriteName = PsychicTool.GetClassIcon(StageInfo.GetSlotClassbyIndex(slotIndex));
            // Takes the first valid psychic whose TotalSlot matches; with none, the cell stays
            // unlocked with an empty equip icon and level text.
            for (int i = 0; i < newSlotList.Count; i++)
            {
                if (newSlotList[i] == null || !newSlotList[i].IsValid()) continue;
                if (newSlotList[i].TotalSlot == slot)
                {
                    m_CurPsychic = newSlotList[i];
                    Games.Table.Tab_PsychicAttr pAttrInfo = Games.Table.TableManager.GetPsychicAttrByID(newSlotList[i].DataId, 0);
                    if (pAttrInfo != null)
                    {
                        m_EquipIcon.spriteName = pAttrInfo.EquipIcon;

                        // The level format string depends on ClassID 0 to 3; any other class
                        // leaves the level label empty.
                        if (pAttrInfo.ClassID == 0) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8412}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 1) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8292}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 2) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8291}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 3) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8293}", pAttrInfo.Level);

                    }
                    break;
                }
            }
        }
        else
        {
            m_Lock.SetActive(true);
            m_ClassIcon.spriteName = string.Empty;
        }

        if (m_PsychicUnlockEff != null) m_PsychicUnlockEff.SetActive(false);
        if (m_LockTips != null) m_LockTips.SetActive(false);
        if (m_LockTipsLabel != null)
        {
            // The unlock hint reads the slot table row at slot - 1, so slot 0 gets no hint text;
            // if the row is missing the label keeps its previous text.
            if (slot > 0)
            {
                Games.Table.Tab_PsychicSlot info = Games.Table.TableManager.GetPsychicSlotByID(slot - 1, 0);
                if (info != null)
                {
                    m_LockTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7378}", info.UnlockLevel);
                }
            }
            else
            {
                m_LockTipsLabel.text = string.Empty;
            }
        }

        // Set last so SlotIndex is valid only after a complete fill; clearing the data id keeps
        // OnSlotClick on the owned-psychic path.
        m_SlotIndex = slot;
        m_PsychicDataId = -1;
    }

    //激活光效
    public void PlayActiveEffect()
    {
        // Deactivating before activating restarts the effect even if it is still showing from a
        // previous call.
        m_PsychicUnlockEff.SetActive(false);
        m_PsychicUnlockEff.SetActive(true);
        GameManager.SoundManager.PlaySoundEffect(637, 1.0f, null);
    }

    /// <summary>
    /// Refreshes only the stage icon and leaves the lock, class and equip widgets untouched.
    /// </summary>
    public void InitStageIcon(int nTotalSlot)
    {
        int nStageId = PsychicTool.GetStageIdByTotalSlot(nTotalSlot);
        Games.Table.Tab_PsychicStage info = Games.Table.TableManager.GetPsychicStageByID(nStageId, 0);
        if (info == null)
        {
            return;
        }

        m_StageIcon.spriteName = info.StageIcon;
    }

    /// <summary>
    /// Fills the cell from a data id rather than an owned psychic. It returns without changes when
    /// the attribute or stage row is missing, or when the stage's class for this slot is negative
    /// or differs from the psychic's ClassID. On success it clears the class icon, hides the lock
    /// and stores m_PsychicDataId, so a click goes to the target tips path. SlotIndex is not
    /// changed here.
    /// </summary>
    public void InitStaticPsychicSlot(int nTotalSlot, int nDataId)
    {
        Games.Table.Tab_PsychicAttr aInfo = Games.Table.TableManager.GetPsychicAttrByID(nDataId, 0);
        if (aInfo == null)
        {
            return;
        }

        int nStageId = PsychicTool.GetStageIdByTotalSlot(nTotalSlot);
        int stageSlotCount = PsychicTool.GetPsychicTotalSlotCount(nStageId - 1);
        int slotIndex = nTotalSlot - stageSlotCount;

        Games.Table.Tab_PsychicStage info = Games.Table.TableManager.GetPsychicStageByID(nStageId, 0);
        if (info == null)
            return;

        if (info.GetSlotClassbyIndex(slotIndex) < 0 ||
            info.GetSlotClassbyIndex(slotIndex) != aInfo.ClassID)
            return;

        if (m_Choose != null) m_Choose.SetActive(false);
        m_EquipIcon.spriteName = aInfo.EquipIcon;

        if (aInfo.ClassID == 0) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8412}", aInfo.Level);
        else if (aInfo.ClassID == 1) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8292}", aInfo.Level);
        else if (aInfo.ClassID == 2) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8291}", aInfo.Level);
        else if (aInfo.ClassID == 3) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8293}", aInfo.Level);

        m_Lock.SetActive(false);
        if (m_ClassIcon != null) m_ClassIcon.spriteName = string.Empty;
        if (m_StageIcon != null) m_StageIcon.spriteName = info.StageIcon;
        m_CurPsychic = null;
        m_PsychicDataId = nDataId;
    }

    public void SetLock(bool bLock)
    {
        m_Lock.SetActive(bLock);
    }

    public void SetEmpty()
    {
        // Clears only the icons and level text; the lock state, stage icon and cached psychic stay
        // as they are.
        if (m_EquipIcon != null) m_EquipIcon.spriteName = string.Empty;
        if (m_ClassIcon != null) m_ClassIcon.spriteName = string.Empty;
        if (m_LevelLabel != null) m_LevelLabel.text = string.Empty;
    }

    public void OnSlotClick()
    {
        // Locked cells ignore clicks entirely.
        if (m_Lock.activeSelf)
        {
            return;
        }

        if (PsychicWindow.Instance() != null)
        {
            // The psychic window gets the slot number and the cached psychic, which may be null
            // for an empty or static cell.
            PsychicWindow.Instance().HandlePsychicSlotClick(m_SlotIndex, m_CurPsychic);
        }

        if (PowerUpTips_PsychicLogic.Instance() != null)
        {
            // Prefers the owned psychic; only when there is none does a data id set by
            // InitStaticPsychicSlot reach the target handler.
            if (m_CurPsychic != null && m_CurPsychic.IsValid())
            {
                PowerUpTips_PsychicLogic.Instance().HandlePsychicSlotClick_Player(m_CurPsychic);
            }
            else if (m_PsychicDataId != -1)
            {
                PowerUpTips_PsychicLogic.Instance().HandlePsychicSlotClick_Target(m_PsychicDataId);
            }
        }
    }

    public void UpdateChoose(bool choose)
    {
        m_Choose.SetActive(choose);
    }

    public bool IsEmpty()
    {
        // Cells filled by InitStaticPsychicSlot report empty, because they hold no owned psychic.
        return m_CurPsychic == null || !m_CurPsychic.IsValid();
    }

    public void OnSlotPress()
    {
        // The hint shows only while a locked cell is held down, and OnSlotRelease hides it under
        // the same condition.
        if (m_Lock != null && m_Lock.activeSelf)
        {
            m_LockTips.SetActive(true);
        }
    }

    public void OnSlotRelease()
    {
        if (m_Lock != null && m_Lock.activeSelf)
        {
            m_LockTips.SetActive(false);
        }
    }

    /// <summary>
    /// Follows the same flow as Init, but the psychic list and the highest unlocked slot come from
    /// the caller instead of the local player's data pool, so another role's slots can be shown.
    /// </summary>
    public void InitOtherRole(List<Psychic> psychicList, int curSlot, int slot)
    {
        m_CurPsychic = null;
        m_SlotIndex = -1;
        if (slot < 0)
        {
            return;
        }

        if (psychicList == null)
        {
            return;
        }

        int psychicStageId = PsychicTool.GetStageIdByTotalSlot(slot);
        Games.Table.Tab_PsychicStage StageInfo = Games.Table.TableManager.GetPsychicStageByID(psychicStageId, 0);
        if (StageInfo == null)
        {
            return;
        }

        m_StageIcon.spriteName = StageInfo.StageIcon;
        if (m_Choose != null) m_Choose.SetActive(false);
        m_EquipIcon.spriteName = string.Empty;
        m_LevelLabel.text = string.Empty;

        // As in Init, a slot is unlocked when it is not above curSlot.
        if (slot <= curSlot)
        {
            m_Lock.SetActive(false);
            int stageSlotCount = PsychicTool.GetPsychicTotalSlotCount(psychicStageId - 1);
            int slotIndex = slot - stageSlotCount;
            m_ClassIcon.spriteName = PsychicTool.GetClassIcon(StageInfo.GetSlotClassbyIndex(slotIndex));
            for (int i = 0; i < psychicList.Count; i++)
            {
                if (psychicList[i] == null || !psychicList[i].IsValid()) continue;
                if (psychicList[i].TotalSlot == slot)
                {
                    m_CurPsychic = psychicList[i];
                    Games.Table.Tab_PsychicAttr pAttrInfo = Games.Table.TableManager.GetPsychicAttrByID(psychicList[i].DataId, 0);
                    if (pAttrInfo != null)
                    {
                        m_EquipIcon.spriteName = pAttrInfo.EquipIcon;

                        if (pAttrInfo.ClassID == 0) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8412}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 1) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8292}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 2) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8291}", pAttrInfo.Level);
                        else if (pAttrInfo.ClassID == 3) m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8293}", pAttrInfo.Level);
                    }
                    break;
                }
            }
        }
        else
        {
            m_Lock.SetActive(true);
            m_ClassIcon.spriteName = string.Empty;
        }

        if (m_PsychicUnlockEff != null) m_PsychicUnlockEff.SetActive(false);
        if (m_LockTips != null) m_LockTips.SetActive(false);
        if (m_LockTipsLabel != null)
        {
            if (slot > 0)
            {
                Games.Table.Tab_PsychicSlot info = Games.Table.TableManager.GetPsychicSlotByID(slot - 1, 0);
                if (info != null)
                {
                    m_LockTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7378}", info.UnlockLevel);
                }
            }
            else
            {
                m_LockTipsLabel.text = string.Empty;
            }
        }

        m_SlotIndex = slot;
        m_PsychicDataId = -1;
    }
}
