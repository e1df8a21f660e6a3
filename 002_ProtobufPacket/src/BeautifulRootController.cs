/*
 * Root of the panel with tabs for fashion and mounts. On enable it opens the tab chosen by the
 * static s_OpenState, subscribes the fashion and trans-stone red dots to PlayerData change events,
 * and shows the trans-stone tab by config. On disable it unsubscribes and resets the open state to
 * fashion.
 */
using UnityEngine;
using Games.GlobeDefine;

public class BeautifulRootController : MonoBehaviour
{
    public enum OPEN_STATE
    {
        STATE_FASHION = 0, //时装
        STATE_MOUNT = 1, //坐骑
    }

    /// <summary>
    /// Set by other code before opening to choose the starting tab; OnDisable resets it to fashion,
    /// so each choice lasts for one opening.
    /// </summary>
    public static BeautifulRootController.OPEN_STATE s_OpenState = BeautifulRootController.OPEN_STATE.STATE_FASHION;

    public GameObject m_FashionRed = null;
    public TabController m_TabController = null;

    public GameObject m_TransStoneRed = null;
    public GameObject m_TransStoneTab = null;

    void OnEnable()
    {
        // Each subscription made here is removed in OnDisable, so a hidden panel gets no updates.
        PlayerData.delegateNewFashionListChange += UpdateNewFashionRed;
        PlayerData.delegateNewTransStoneListChange += UpdateNewTransStoneRed;

        // Called once directly so the dots are right before the first change event arrives.
        UpdateNewFashionRed();
        UpdateNewTransStoneRed();

        if (s_OpenState == BeautifulRootController.OPEN_STATE.STATE_FASHION)
        {
            m_TabController.ChangeTab("01_Button");
        }
        else if (s_OpenState == BeautifulRootController.OPEN_STATE.STATE_MOUNT)
        {
            m_TabController.ChangeTab("02_Button");
        }

        m_TransStoneTab.SetActive(GlobeVar._GameConfig.m_IsOpenTransStone);
    }

    void OnDisable()
    {
        PlayerData.delegateNewFashionListChange -= UpdateNewFashionRed;
        PlayerData.delegateNewTransStoneListChange -= UpdateNewTransStoneRed;
        s_OpenState = BeautifulRootController.OPEN_STATE.STATE_FASHION;
    }

    public void OnBtnClose()
    {
        UIManager.CloseUI(UIInfo.BeautifulRoot);
    }

    public void UpdateNewFashionRed()
    {
        m_FashionRed.SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashion());
    }

    public void UpdateNewTransStoneRed()
    {
        m_TransStoneRed.SetActive(GameManager.PlayerDataPool.PlayerTransStone.IsHaveNewTransStone());
    }
}
