/*
 * Spirit list page. It builds an ordered list of spirit IDs, owned first, and draws eight per page
 * through the base grid. Clicking an icon may first offer a level-up prompt and then opens
 * SpiritsDetailWindow. The level-up path runs from a confirm box to a silver cost check and then
 * to an update packet. OnSpiritsUpdate is called after spirit data changes and rebuilds the list
 * only when a new spirit was gained.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class SpiritsIconWindow : SpiritsIconBaseWindow {
    public SpiritsDetailWindow spiritsDetailWindow;
    public UILabel labelCombatValue;

    private SpiritsIconItem[] m_iconItems;
    private int m_curSelectSpiritID = -1;
    private List<int> m_spiritsIDList = new List<int>();

    void Awake()
    {
        // Icon components are cached once here, and m_iconItems lines up by index with
        // spiritsIcons.
        m_iconItems = new SpiritsIconItem[spiritsIcons.Length];

        for (int i = 0; i < spiritsIcons.Length; i++)
        {
            m_iconItems[i] = spiritsIcons[i].GetComponent<SpiritsIconItem>();
        }

        ResignList();
    }

    void ResignList()
    {
        // ShowIndex is the key, so each group is ordered by it. SortedDictionary.Add throws on a
        // repeated key, so ShowIndex must be unique within the owned group and within the unowned
        // group. Spirits missing from spiritsMap are left out, and only the first row of each
        // table entry is read.
        SortedDictionary<int, int> sortOwned = new SortedDictionary<int, int>();
        SortedDictionary<int, int> sortUnOwned = new SortedDictionary<int, int>();

        foreach (KeyValuePair<int, List<Games.Table.Tab_Spirits>> kv in Games.Table.TableManager.GetSpirits())
        {
            int nSpiritsID = kv.Value[0].Id;
            if (!SpiritsData.spiritsMap.ContainsKey(nSpiritsID))
                continue;

            if (SpiritsData.spiritsMap[nSpiritsID].isOwned)
            {
                sortOwned.Add(kv.Value[0].ShowIndex, nSpiritsID);
            }
            else
            {
                sortUnOwned.Add(kv.Value[0].ShowIndex, nSpiritsID);
            }
        }

        m_spiritsIDList.Clear();
        foreach (int nSpirits in sortOwned.Values)
        {
            m_spiritsIDList.Add(nSpirits);
        }

        foreach (int nSpirits in sortUnOwned.Values)
        {
            m_spiritsIDList.Add(nSpirits);
        }
    }

    public override void onOnEnable()
    {
        FreshPage();
    }

    public override int getItemCount()
    {
        return m_spiritsIDList.Count;
    }

    public override int getPageMax()
    {
        return 8;
    }

    public override void onIconClick(int spiritsID)
    {
        Games.Table.Tab_SpiritsFragmentCost fragTab = Games.Table.TableManager.GetSpiritsFragmentCostByID(spiritsID, 0);

        m_curSelectSpiritID = spiritsID;

        bool bCanLevelup = false;
        bool bCanLevelupOwned = false;
        bool bCanTrain = false;
        bool bCanGather = false;

        // The flags stay false unless the spirit is in spiritsMap and has a fragment-cost row.
        // Training is offered only for an owned spirit that has no added attributes or loves yet.
        if (SpiritsData.spiritsMap.ContainsKey(spiritsID) && fragTab != null)
        {
            SpiritsInfo spiritsInfo = SpiritsData.spiritsMap[spiritsID];

            if (spiritsInfo.IsCanLevelup())
            {
                bCanLevelupOwned = spiritsInfo.isOwned;
                bCanLevelup = true;
            }

            if (spiritsInfo.IsCanGather())
            {
                bCanGather = true;
            }

            bCanTrain = spiritsInfo.additionAttrList.Count == 0 && spiritsInfo.additionLoveList.Count == 0
                && spiritsInfo.isOwned;
        }

        // Outside the guide, the prompt appears when a level-up is possible and no prompt was
        // shown today, or whenever gathering is possible. The stored day is updated in both cases.
        // Cancelling still opens the detail panel, on the train tab when bCanTrain is set.
        if (!NewGuide.NewGuid_IsInZhenLinGuide()
            && ((bCanLevelup && PlayerPreferenceData.SpiritsLevelTipDay != Utils.DateToNumeralDay(DateTime.Now)) || bCanGather))
        {
            PlayerPreferenceData.SpiritsLevelTipDay = Utils.DateToNumeralDay(DateTime.Now);

            string str = string.Empty;
            if (bCanLevelupOwned)
            {
                str = StrDictionary.GetDicByID(5637);
            }
            else
            {
                str = StrDictionary.GetDicByID(5636);
            }

            if (bCanTrain)
            {
                MessageBoxController.OpenOKCancelBox(str, string.Empty,
                        OnClickDoLevelup, OnClickCancelLevelupTrain, MessageBoxController.PASSWORD.INVALID);
            }
            else
            {
                MessageBoxController.OpenOKCancelBox(str, string.Empty,
                    OnClickDoLevelup, OnClickCancelLevelup, MessageBoxController.PASSWORD.INVALID);
            }
        }
        else if (!NewGuide.NewGuid_IsInZhenLinGuide() && bCanTrain)
        {
            spiritsDetailWindow.ShowSpirits(m_curSelectSpiritID, true);
        }
        else
        {
            spiritsDetailWindow.ShowSpirits(m_curSelectSpiritID, false);
        }
    }

    void OnClickDoLevelup()
    {
        if (SpiritsData.spiritsMap.ContainsKey(m_curSelectSpiritID))
        {
            SpiritsInfo spiritsInfo = SpiritsData.spiritsMap[m_curSelectSpiritID];

            Games.Table.Tab_SpiritsLevelupCost levelUpData = Games.Table.TableManager.GetSpiritsLevelupCostByID(spiritsInfo.orgLevel, 0);

            if (levelUpData == null)
            {
                return;
            }

            // TryCostSilver calls DoLevelup only after the silver check passes for the cost of the
            // current orgLevel.
            MessageBoxController.TryCostSilver(levelUpData.Cost, DoLevelup, null);
        }
    }

    void DoLevelup()
    {
        CG_SPIRITS_UPDATE_PAK pak = new CG_SPIRITS_UPDATE_PAK();
        pak.data.spiritsID = m_curSelectSpiritID;
        pak.data.isUseSutff = false;
        pak.SendPacket();
    }

    void OnClickCancelLevelup()
    {
        spiritsDetailWindow.ShowSpirits(m_curSelectSpiritID, false);
    }

    void OnClickCancelLevelupTrain()
    {
        spiritsDetailWindow.ShowSpirits(m_curSelectSpiritID, true);
    }

    public override void onShowPage(int startIndex, int endIndex)
    {
        for (int i = 0; i < m_iconItems.Length; i++)
        {
            // Slots at or past endIndex are skipped; the base ShowPage has already hidden them.
            if (i + startIndex >= endIndex)
                continue;
                m_iconItems[i].SetSpiritsData(m_spiritsIDList[i+startIndex]);
        }
    }

    public void FreshPage()
    {
        for (int i = 0; i < m_iconItems.Length; i++)
        {
            if (m_iconItems[i].gameObject.activeSelf)
            {
                m_iconItems[i].FreshData();
            }
        }

        // The total combat value is cast to int, which drops any fraction.
        labelCombatValue.text = ((int)SpiritsData.GetTotalCombatValue()).ToString();
    }

    public void OnSpiritsUpdate(bool bGetNewSpirits)
    {
        // Only a newly gained spirit changes the owned/unowned order. Only then is the list
        // rebuilt and the current page redrawn with the same-page check off.
        if (bGetNewSpirits)
        {
            ResignList();
            ShowPage(m_curPage, false);
        }

        // When the detail panel is open it is refreshed instead of the icons. The icons catch up
        // when the panel closes, because its OnClickClose calls FreshPage.
        if (spiritsDetailWindow.gameObject.activeSelf)
        {
            spiritsDetailWindow.UpdateCurrentSpirits();
        }
        else
        {
            FreshPage();
        }
    }

    public void OnClickHelpButton()
    {
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(5873), StrDictionary.GetDicByID(5888));
    }
}
