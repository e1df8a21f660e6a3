/*
 * Lists the player's psychic slots and owned psychics and passes clicks on them to the level panel
 * and the tips panel. One live instance can be reached through Instance() between Awake and
 * OnDestroy. Both lists are rebuilt each time the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Psychic window: the player's psychic slots and the psychics the player owns, both from
/// PlayerDataPool.PlayerPsychic. Clicking a psychic opens its levels in the cultivation panel;
/// clicking a slot marks it and shows the psychic in it.
/// </summary>
public class PsychicWindow : MonoBehaviour
{
    private static PsychicWindow m_Instance = null;
    public static PsychicWindow Instance()
    {
        return m_Instance;
    }

    public PsychicSlot[] m_Slots;
    public UIGrid m_PsychicGrid;
    public PsychicItem m_PsychicItem;
    public PsychicTips m_PsychicTips;
    public PsychicLevelUpWindow m_LevelUpWindow;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        UpdateSlots();
        UpdatePsychicList();
    }

    public void UpdateSlots()
    {
        for (int i = 0; i < m_Slots.Length; i++)
        {
            // Slot i is initialised with index i, so the order of m_Slots sets the slot numbering.
            m_Slots[i].Init(i);
        }
    }

    public void UpdatePsychicList()
    {
        // Clearing first keeps repeated refreshes from stacking copies.
        Utils.CleanGrid(m_PsychicGrid.gameObject);
        if (null == GameManager.PlayerDataPool.PlayerPsychic || null == GameManager.PlayerDataPool.PlayerPsychic.PsychicList)
        {
            return;
        }
        List<Games.Psychic.Psychic> list = GameManager.PlayerDataPool.PlayerPsychic.PsychicList;
        for (int i = 0; i < list.Count; i++)
        {
            if (null == list[i] || !list[i].IsValid())
            {
                continue;
            }
            // Objects are named from the list index plus 1000, so index 5 becomes "1005"; skipped
            // entries leave gaps in the names.
            GameObject obj = AssetManager.InstantiateObjToParent(m_PsychicItem.gameObject, m_PsychicGrid.transform, (i + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            PsychicItem item = obj.GetComponent<PsychicItem>();
            if (null != item)
            {
                item.Init(list[i]);
            }
        }
        m_PsychicGrid.Reposition();
    }

    public void HandlePsychicItemClick(Games.Psychic.Psychic psychic)
    {
        if (null == psychic || !psychic.IsValid())
        {
            return;
        }
        if (null != m_LevelUpWindow)
        {
            m_LevelUpWindow.Init(psychic.DataId);
        }
    }

    public void HandlePsychicSlotClick(int nSlotIndex, Games.Psychic.Psychic psychic)
    {
        for (int i = 0; i < m_Slots.Length; i++)
        {
            if (null != m_Slots[i].m_Choose)
            {
                // Only the slot whose SlotIndex equals the clicked index keeps its marker on;
                // every other marker is turned off.
                m_Slots[i].m_Choose.SetActive(m_Slots[i].SlotIndex == nSlotIndex);
            }
        }
        // A click on an empty slot changes only the markers, and the tips keep what they showed
        // before.
        if (null != psychic && psychic.IsValid() && null != m_PsychicTips)
        {
            m_PsychicTips.Show(psychic, PsychicTips.ShowType.Info);
        }
    }
}
