/*
 * Shows the player's trans stones in swipeable pages of eight, with a detail panel for the
 * selected stone. InitTransStoneItem collects one id per table group, sorts the ids, builds one
 * page object per eight ids, and then selects a stone through HandleTransStoneItemClick. That
 * method fills the labels, the countdown, the buy and use buttons, and a 3D preview.
 * m_TransStoneId holds the selection that the button handlers and the per-second
 * UpdateTransStoneTime refresh all read. OnEnable sets the static instance and subscribes to the
 * new-stone event; OnDisable undoes both and clears the selection and the preview.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Games.Table;
using Games.TransStone;
using UnityEngine;

public class TransStoneWindow : MonoBehaviour
{
    /// <summary>
    /// Number of ids shown per page; it is also the divisor for the page count in
    /// InitTransStoneItem.
    /// </summary>
    public const int ItemCount_PerPage = 8;

    public GameObject m_StonePage;
    public DragPageController m_PageController;
    public UIGrid m_PageGrid;
    public UIGrid m_PagePicGrid;
    public List<UISprite> m_PagePic;
    public UILabel m_ChooseNameLabel;
    public UILabel m_ChooseDescLabel;
    public UILabel m_ChooseTimeLabel;
    public GameObject m_BuyBtn;
    public GameObject m_UseBtn;
    public GameObject m_UnUseBtn;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    public SpinWithMouse m_FakeSpin;
   
    /// <summary>
    /// Set to the first page that InitTransStoneItem builds; OnPageMoveOver clears its highlight
    /// when the player swipes.
    /// </summary>
    private TransStonePage m_CurPage;
    private Obj_Fake m_StoneFake;
    /// <summary>
    /// Sorted ids, one per table group; the pages receive this list through TransStonePage.Init.
    /// </summary>
    private List<int> m_TransStoneList = new List<int>();
    /// <summary>
    /// Selected stone id, where -1 means none and makes the button handlers return early.
    /// InitTransStoneItem does not reset it, so rebuilds after an add or delete reselect the same
    /// stone.
    /// </summary>
    private int m_TransStoneId = -1;

    #region 单例
    private static TransStoneWindow m_Instance = null;

    /// <summary>
    /// Returns the open window, or null while it is disabled, because OnEnable sets m_Instance and
    /// OnDisable clears it.
    /// </summary>
    public static TransStoneWindow Instance()
    {
        return m_Instance;
    }
    #endregion

    #region UI Function
    private void Awake()
    {
        // Hooked in Awake, so the swipe callback is set once before the first OnEnable builds the
        // pages.
        m_PageController.delOnMoveOver = OnPageMoveOver;
    }

    void OnEnable()
    {
        m_Instance = this;
        PlayerData.delegateNewTransStoneListChange += UpdateNewTransStoneRed;
        // Rebuilds the pages on every enable, because OnDisable clears the list and the selection.
        InitTransStoneItem();
    }

    void OnDisable()
    {
        m_Instance = null;
        PlayerData.delegateNewTransStoneListChange -= UpdateNewTransStoneRed;
        m_TransStoneList.Clear();
        m_CurPage = null;
        m_TransStoneId = -1;
        // Removes the preview that HandleTransStoneItemClick created under this name, so it does
        // not outlive the window.
        ObjManager.DestroyFakeObj("TransStoneFake");
        m_StoneFake = null;
    }
    #endregion

    #region Init Func
    /// <summary>
    /// Rebuilds the id list, the pages and the page indicator from the table, then restores the
    /// earlier selection or picks the first stone.
    /// </summary>
    void InitTransStoneItem()
    {
        m_TransStoneList.Clear();
        Dictionary<int, List<Tab_TransStoneData>> tServerItemData = TableManager.GetTransStoneData();
        foreach (var data in tServerItemData)
        {
            List<Tab_TransStoneData> listItem = data.Value;
            // Skips groups without a usable first row; only the first row's Id stands for the
            // group.
            if (listItem == null || listItem.Count <= 0 || listItem[0] == null)
                continue;

            m_TransStoneList.Add(listItem[0].Id);
        }
        // TransStoneCompare sets the order, which decides the page each id lands on.
        m_TransStoneList.Sort(new TransStoneCompare());


        // Old pages and labels are cleared first, so items and text from a previous build do not
        // remain.
        m_PageController.ClearPageItem();
        Utils.CleanGrid(m_PageGrid.gameObject);
        CleanChooseInfo();
        m_CurPage = null;

        // Rounds up so a partial last page is still built. For example, 17 ids / 8 = 2.125 gives 3
        // pages, and 0 ids gives 0 pages.
        int page = Mathf.CeilToInt((float)m_TransStoneList.Count / ItemCount_PerPage);
        // When there are more pages than indicator sprites, not every page can have a dot, so the
        // whole indicator is hidden instead.
        if (page > m_PagePic.Count)
        {
            m_PagePicGrid.gameObject.SetActive(false);
        }
        else
        {
            m_PagePicGrid.gameObject.SetActive(true);
            for (int i = 0; i < m_PagePic.Count; i++)
            {
                m_PagePic[i].spriteName = "Button08Nor";
                // Only as many dots as there are pages are shown; for example, 3 pages show dots 0
                // to 2.
                m_PagePic[i].gameObject.SetActive(i < page);
            }
        }
        m_PagePicGrid.Reposition();

        for (int i = 0; i < page; i++)
        {
            // Each page object is named by its index, which OnPageMoveOver parses back into the
            // page number.
            GameObject StonePage = AssetManager.InstantiateObjToParent(m_StonePage, m_PageGrid.transform, i.ToString());
            if (StonePage == null)
                continue;

            TransStonePage TranPage = StonePage.GetComponent<TransStonePage>();
            // Objects that lack either component are skipped and never added to the drag
            // controller.
            if (TranPage == null)
                continue;

            DragPageItem DragPage = StonePage.GetComponent<DragPageItem>();
            if (DragPage == null)
                continue;

            if (m_CurPage == null)
                m_CurPage = TranPage;

            TranPage.Init(m_TransStoneList, i);

            m_PageController.AddPageItem(StonePage.transform);
        }
        m_PageGrid.Reposition();

        // After a rebuild the first dot is marked as the current page; OnPageMoveOver moves the
        // mark when the player swipes.
        if (page > 0)
            m_PagePic[0].spriteName = "Button08Pus";

        // With no earlier selection, the first sorted id is chosen; otherwise the kept id is
        // selected again after the rebuild.
        if (m_TransStoneId == -1 && m_TransStoneList.Count > 0)
            HandleTransStoneItemClick(m_TransStoneList[0]);
        else
            HandleTransStoneItemClick(m_TransStoneId);
    }
    #endregion

    #region UI Function
    /// <summary>
    /// Selects a stone: marks it on all pages, fills the detail labels and the countdown, toggles
    /// the buttons and creates its preview. The level 0 row supplies all the display data.
    /// </summary>
    public void HandleTransStoneItemClick(int nTransStoneId)
    {
        Tab_TransStoneData newGoodsDataLv1 = TableManager.GetTransStoneDataByID(nTransStoneId, 0);
        // An id with no level 0 row leaves the previous selection and the panel as they were.
        if (newGoodsDataLv1 == null)
            return;

        m_TransStoneId = nTransStoneId;

        // Searches every page under the grid, so the highlight is correct across pages.
        TransStoneItem[] childList = m_PageGrid.GetComponentsInChildren<TransStoneItem>();
        for (int i = 0; i < childList.Length; i++)
        {
            childList[i].UpdateChoose(childList[i].TransStoneId == m_TransStoneId);
        }

        m_ChooseNameLabel.text = newGoodsDataLv1.Name;
        m_ChooseDescLabel.text = newGoodsDataLv1.GetDesc;
        if (GameManager.PlayerDataPool.PlayerTransStone.IsHaveTransStone(m_TransStoneId))
        {
            TransStone transStone = GameManager.PlayerDataPool.PlayerTransStone.GetTransStone(m_TransStoneId);
            // If the owned stone cannot be fetched, the method stops here, and the buttons and
            // preview keep their previous state.
            if (transStone == null)
                return;

            int deadline = transStone.Deadline;
            // A deadline of -1 shows a fixed text with no countdown and stops any running refresh.
            if (deadline == -1)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4124}");
                CancelInvoke("UpdateTransStoneTime");
            }
            else
            {
                // The remaining seconds choose the unit. 90000 s (at least 86400) shows 1 day and
                // 5000 s shows 1 hour, both without a refresh. Below one hour,
                // UpdateTransStoneTime refreshes the text every second; for example, 125 s shows 2
                // minutes.
                int time = deadline - GameManager.ServerAnsiTime;
                if (time >= 60*60*24)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4125}", time / (60 * 60 * 24));
                    CancelInvoke("UpdateTransStoneTime");
                }
                else if (time >= 60*60)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4126}", time / (60 * 60));
                    CancelInvoke("UpdateTransStoneTime");
                }
                else if (time >= 60)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", (time / 60));
                    InvokeRepeating("UpdateTransStoneTime", 0, 1f);
                }
                else if (time > 0)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", time);
                    InvokeRepeating("UpdateTransStoneTime", 0, 1f);
                }
                else
                {
                    // When the time is already up, the text is cleared and the refresh is stopped.
                    m_ChooseTimeLabel.text = string.Empty;
                    CancelInvoke("UpdateTransStoneTime");
                }    
            }
        }
        else
        {
            // Stones the player does not own show no time text.
            m_ChooseTimeLabel.text = string.Empty;
        }
        // Buy is offered only for rows whose IsSell equals 1, which OnBuyClick checks again.
        m_BuyBtn.SetActive(newGoodsDataLv1.IsSell == 1);
        // Exactly one of Use and UnUse is visible, depending on whether this stone is the one in
        // use.
        m_UseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone != nTransStoneId);
        m_UnUseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone == nTransStoneId);

        // Creates the preview under the fixed name that OnDisable later destroys.
        m_StoneFake = ObjManager.CreateFakeObj(newGoodsDataLv1.FakeObjId, "TransStoneFake", null, 16);
        if (m_StoneFake == null)
            return;

        // The view box and the spin target are set only while a scene is active.
        if(GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            m_FakeSpin.target = m_StoneFake.transform;
        }
    }

    /// <summary>
    /// Runs every second once the remaining time is under an hour. It shows minutes down to 60 s,
    /// then seconds, and cancels itself at 0; a -1 deadline is left as it is.
    /// </summary>
    private void UpdateTransStoneTime()
    {
        TransStone transStone = GameManager.PlayerDataPool.PlayerTransStone.GetTransStone(m_TransStoneId);
        if (transStone == null)
            return;

        int deadline = transStone.Deadline;
        if (deadline != -1)
        {
            int time = deadline - GameManager.ServerAnsiTime;
            if (time >= 60)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", time / 60);
            }
            else if (time > 0)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", time);
            }
            else
            {
                m_ChooseTimeLabel.text = string.Empty;
                CancelInvoke("UpdateTransStoneTime");
            }            
        }
    }

    private void OnPageMoveOver(GameObject newPage)
    {
        int nPageId = 0;
        // InitTransStoneItem names page objects by their index; a name that is not a number makes
        // the swipe do nothing.
        if(!int.TryParse(newPage.name, out nPageId))
            return;

        // Swiping clears the detail labels and m_CurPage's highlight but keeps m_TransStoneId and
        // the button states.
        CleanChooseInfo();
        if(m_CurPage != null)
            m_CurPage.CleanChoose();

        for(int i = 0; i < m_PagePic.Count; i++)
        {
            // Highlights only the dot that matches the new page index.
            m_PagePic[i].spriteName = (i == nPageId ? "Button08Pus" : "Button08Nor");
        }        
    }

    void CleanChooseInfo()
    {
        m_ChooseNameLabel.text = string.Empty;
        m_ChooseDescLabel.text = string.Empty;
        m_ChooseTimeLabel.text = string.Empty;
    }
    #endregion

    #region ButtonClick
    public void OnUseClick()
    {
        if (m_TransStoneId == -1)
            return;

        CG_TRANSSTONE_USE_PAK sender = new CG_TRANSSTONE_USE_PAK();
        // Sends the selected id; the buttons are refreshed later by HandleTransStoneUse, not here.
        sender.data.TransStoneId = m_TransStoneId;
        sender.SendPacket();
    }

    public void OnUnUseClick()
    {
        if (m_TransStoneId == -1)
            return;

        // The unuse request carries no id; the check above only returns early when nothing is
        // selected.
        CG_TRANSSTONE_UNUSE_PAK sender = new CG_TRANSSTONE_UNUSE_PAK();
        sender.SendPacket();
    }

    public void HandleTransStoneAdd()
    {
        // Adding or removing a stone rebuilds every page, and the selected id is kept.
        InitTransStoneItem();
    }

    public void HandleTransStoneDel()
    {
        InitTransStoneItem();
    }

    /// <summary>
    /// Runs through the new-stone event subscribed in OnEnable; each item refreshes its own red
    /// dot.
    /// </summary>
    private void UpdateNewTransStoneRed()
    {
        TransStoneItem[] childList = m_PageGrid.GetComponentsInChildren<TransStoneItem>();
        if (childList == null)
            return;

        for (int i = 0; i < childList.Length; i++)
        {
            childList[i].UpdateNewRed();
        }
    }

    public void OnBuyClick()
    {
        if (m_TransStoneId == -1)
            return;

        Tab_TransStoneData newGoodsDataLv1 = TableManager.GetTransStoneDataByID(m_TransStoneId, 0);
        if (newGoodsDataLv1 == null)
            return;

        if (newGoodsDataLv1.IsSell != 1)
            return;

        // Passes the row's BuyKeywords to YuanBaoShopWindow before opening the mall.
        YuanBaoShopWindow.SetDefaultSearchWords(newGoodsDataLv1.BuyKeywords);
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
    }

    public void HandleTransStoneUse()
    {
        // Sets the buttons from the stone currently in use, read from player data, rather than
        // from the request that was sent.
        m_UseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone != m_TransStoneId);
        m_UnUseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone == m_TransStoneId);
        TransStoneItem[] childList = m_PageGrid.GetComponentsInChildren<TransStoneItem>();
        if (childList == null)
            return;

        for (int i = 0; i < childList.Length; i++)
        {
            if (childList[i].TransStoneId ==
                GameManager.PlayerDataPool.PlayerTransStone.CurTransStone)
            {
                // The stone now in use loses its new mark.
                childList[i].DelNewTransSteonId();
            }
        }
    }

    public void HandleTransStoneUnUse()
    {
        m_UseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone != m_TransStoneId);
        m_UnUseBtn.SetActive(GameManager.PlayerDataPool.PlayerTransStone.CurTransStone == m_TransStoneId);
    }
    #endregion
}
