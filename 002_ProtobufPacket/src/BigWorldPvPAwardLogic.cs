/*
 * Shows one of three reward panels, chosen by tab. Each panel is built from its prefab under the
 * scroll view the first time it is needed, and that instance is reused afterwards. Awake wires the
 * tab callback, and Start draws the default FINAL panel; every later tab change updates m_curType
 * and redraws. Each redraw first hides all cached panels, so only the selected one is left
 * visible, and then resets the scroll view to its start.
 */
using UnityEngine;

public class BigWorldPvPAwardLogic : MonoBehaviour {
    public GameObject objBWPPAwardGrid;
    public GameObject objBWPFAwardGrid;
    public GameObject objBWPHAwardGrid;
    public TabController tabController;

    public UIScrollView scrollViewRoot;
    enum TabType {
        FINAL = 0,
        PRE,
        ASSIST
    };

    /// <summary>
    /// Starts as FINAL, so the first draw from Start shows the final-reward panel before any tab is
    /// clicked.
    /// </summary>
    TabType m_curType = TabType.FINAL;
    /// <summary>
    /// Each cache stays null until its prefab has been instantiated once; after that it is only
    /// shown or hidden, never rebuilt.
    /// </summary>
    GameObject m_preRewardCache = null;
    GameObject m_assRewardCache = null;
    GameObject m_finRewardCache = null;
    void Awake() {
        tabController.delTabChanged = OnTabChange;
    }

    void Start() {
        FreshWindow();
    }

    public void OnClickClose() {
        UIManager.CloseUI(UIInfo.TeamPKRewards);
    }

    /// <summary>
    /// A tab name that matches none of the three keeps the current type, but the window is still
    /// redrawn.
    /// </summary>
    void OnTabChange(TabButton curTab) {
        if (curTab.name == "FinalReward") {
            m_curType = TabType.FINAL;
        } else if (curTab.name == "LevelReward") {
            m_curType = TabType.PRE;
        } else if (curTab.name == "AssistReward") {
            m_curType = TabType.ASSIST;
        }

        FreshWindow();
    }

    void FreshWindow() {
        if (null != m_preRewardCache) {
            m_preRewardCache.SetActive(false);
        }
        if (null != m_assRewardCache) {
            m_assRewardCache.SetActive(false);
        }
        if (null != m_finRewardCache) {
            m_finRewardCache.SetActive(false);
        }

        if (m_curType == TabType.PRE) {
            if (null == m_preRewardCache) {
                GameObject obj = AssetManager.InstantiateObjToParent(objBWPPAwardGrid, scrollViewRoot.transform, null);
                // When instantiation fails, the method returns before the scroll reset, and the
                // cache stays null so the next redraw tries again.
                if (null == obj) {
                    return;
                }
                obj.transform.localPosition = new Vector3(0, 169, 0);

                // Only the PRE panel asks its child grids to re-layout on their next update.
                UIGrid[] grids = obj.GetComponentsInChildren<UIGrid>();
                for (int i = 0; i < grids.Length; i++) {
                    grids[i].repositionNow = true;
                }
                m_preRewardCache = obj;
            }
            else {
                m_preRewardCache.SetActive(true);
            }
        }
        else if (m_curType == TabType.FINAL) {
            if (null == m_finRewardCache) {
                GameObject obj = AssetManager.InstantiateObjToParent(objBWPFAwardGrid, scrollViewRoot.transform, null);
                if (null == obj) {
                    return;
                }
                obj.transform.localPosition = new Vector3(0, 169, 0);

                m_finRewardCache = obj;
            }
            else {
                m_finRewardCache.SetActive(true);
            }
        }
        else if (m_curType == TabType.ASSIST) {
            if (null == m_assRewardCache) {
                GameObject obj = AssetManager.InstantiateObjToParent(objBWPHAwardGrid, scrollViewRoot.transform, null);
                if (null == obj) {
                    return;
                }
                obj.transform.localPosition = new Vector3(0, 169, 0);

                m_assRewardCache = obj;
            }
            else {
                m_assRewardCache.SetActive(true);
            }
        }

        scrollViewRoot.DisableSpring();
        scrollViewRoot.ResetPosition();
    }
}
