using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of TabButtons (its children): one is highlighted at a time. Before a switch
/// delTabWillChange may refuse it by returning false; after it delTabChanged is told.
/// </summary>
public class TabController : MonoBehaviour
{
    public delegate bool TabWillChangeDelegate(TabButton curButton);
    public delegate void TabChangedDelegate(TabButton curButton);

    public TabWillChangeDelegate delTabWillChange = null;
    public TabChangedDelegate delTabChanged = null;

    public string defaultTabName = string.Empty;

    private TabButton m_HighlightTab = null;
    private bool m_bEnableClick = true;

    void Start()
    {
        if (null == m_HighlightTab)
        {
            List<TabButton> tabs = GetTabButtons();
            if (!string.IsNullOrEmpty(defaultTabName))
            {
                ChangeTab(defaultTabName);
            }
            else if (tabs.Count > 0)
            {
                ChangeTab(tabs[0].name);
            }
        }
    }

    /// <summary>
    /// The tab buttons of this controller, in child order, inactive ones included.
    /// </summary>
    public List<TabButton> GetTabButtons()
    {
        List<TabButton> tabs = new List<TabButton>();
        foreach (TabButton tab in GetComponentsInChildren<TabButton>(true))
        {
            if (tab.Controller == this)
            {
                tabs.Add(tab);
            }
        }
        return tabs;
    }

    public TabButton GetTabButton(string name)
    {
        foreach (TabButton tab in GetTabButtons())
        {
            if (tab.name == name)
            {
                return tab;
            }
        }
        return null;
    }

    public TabButton GetHighlightTab()
    {
        return m_HighlightTab;
    }

    /// <summary>
    /// Highlights the tab named name; false when there is none or delTabWillChange refuses.
    /// </summary>
    public bool ChangeTab(string name)
    {
        TabButton tab = GetTabButton(name);
        if (null == tab)
        {
            return false;
        }
        if (null != delTabWillChange && !delTabWillChange(tab))
        {
            return false;
        }
        foreach (TabButton other in GetTabButtons())
        {
            if (other != tab)
            {
                other.SetHighLight(false);
            }
        }
        tab.SetHighLight(true);
        m_HighlightTab = tab;
        if (null != delTabChanged)
        {
            delTabChanged(tab);
        }
        return true;
    }

    public void ClearHighLight()
    {
        foreach (TabButton tab in GetTabButtons())
        {
            tab.SetHighLight(false);
        }
        m_HighlightTab = null;
    }

    public void EnableClick(bool bEnable)
    {
        m_bEnableClick = bEnable;
    }

    public void OnTabClicked(TabButton tab)
    {
        if (!m_bEnableClick || tab == m_HighlightTab)
        {
            return;
        }
        ChangeTab(tab.name);
    }
}
