/*
 * Runs the flip-a-cell chessboard panel by exchanging packets with the server and driving a grid
 * of ChessBoardCell. Enabling the panel requests summary info (cost, progress, remaining days),
 * which one HandleUpdatePacket overload writes into labels. Opening the board rebuilds the cells
 * and requests their states; the cell-info reply fills each cell and shows the window. A cell
 * click prices itself from the m_CurUseMoney label text and checks the player's currencies before
 * sending the open request. The open reply turns over one cell and moves the open effect off the
 * previous one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Table;

public class ChessBoardController : MonoBehaviour {

    public UILabel              m_CurUseMoney;
    public UILabel              m_Process;
    public UILabel              m_RemainingDays;
    public UILabel              m_RewardRound1;
    public UILabel              m_RewardRoundItem1;
    public UILabel              m_RewardRound2;
    public UILabel              m_RewardRoundItem2;
    public UILabel              m_ChessBoardRewardTip;

    public GameObject           m_ChessBoardWnd;
    public UIGrid 				m_ChessBoardGrid;
    public ChessBoardCell       m_ChessBoardCell;

    private static MessageBoxController.OnOKClick gm;
    private List<ChessBoardCell> m_CellObjects = new List<ChessBoardCell>();
    /// <summary>
    /// Index of the last cell opened since the panel was enabled, -1 for none; reset in OnEnable.
    /// </summary>
    private int                  m_nPreOpenIdx = -1;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; ChessBoardCell reaches the controller through
    /// Instance().
    /// </summary>
    private static ChessBoardController m_Instance;
    public static ChessBoardController Instance()
    {
        return m_Instance;
    }
    private void Awake()
    {
        m_Instance = this;
    }

    private void OnEnable()
    {
        m_nPreOpenIdx = -1;
		if (FuLiRootController.Instance ()) 
		{
			FuLiRootController.Instance().m_TabRedDot[18].SetActive(false);
		}
        CG_REQ_CHESSBOARD_INFO_PAK req = new CG_REQ_CHESSBOARD_INFO_PAK();
        req.SendPacket();
    }

    private void OnDestroy()
    {
        m_Instance = null;
    }

    public void HandleUpdatePacket(ProtobufPacket.GC_REQ_CHESSBOARD_INFO rPacket)
    {
        m_CurUseMoney.text = rPacket.CurNeedBindMoney.ToString();
        // Shown as "current/total"; for example 3 and 56 give "3/56".
        m_Process.text = rPacket.CurProcess.ToString() + "/" + rPacket.TotalProcess.ToString();
        m_RemainingDays.text = StrDictionary.GetClientDictionaryString("#{20021}", rPacket.RemainingDays);
    }

    public void HandleUpdatePacket(ProtobufPacket.GC_REQ_CHESSBOARD_CELL_INFO rPacket)
    {
        // Stops at the shorter of the packet list and the built cells, so extra entries on either
        // side are ignored; cell i always gets packet entry i.
        for (int i = 0; i < rPacket.ChessBoardCellsInfo.Count && i < m_CellObjects.Count; ++i)
        {
            if (null != m_CellObjects[i])
            {
                m_CellObjects[i].Init(rPacket.ChessBoardCellsInfo[i],i);
                m_CellObjects[i].UpdateCloseIcon();
            }
        }

        // The HashSet drops duplicate item ids, so each high-quality reward is named once; ids
        // with no table row are skipped. For example, ids 5, 7, 5 give two names joined by "、".
        HashSet<int> rewardIdxSet = new HashSet<int>();
        for (int i = 0; i < rPacket.HeightQualityItemIDS.Count; ++i)
        {
            rewardIdxSet.Add(rPacket.HeightQualityItemIDS[i]);
        }
        string rewardItemName = string.Empty;
        bool bFirstItem = true;
        foreach (var itemid in rewardIdxSet)
        {
            Tab_CommonItem itemInfo = TableManager.GetCommonItemByID(itemid, 0);
            if (null == itemInfo)
            {
                continue;
            }

            if (bFirstItem)
            {
                rewardItemName += itemInfo.Name;
                bFirstItem = false;
            }
            else
            {
                rewardItemName += "、" + itemInfo.Name;
            }
        }
        m_ChessBoardRewardTip.text = StrDictionary.GetClientDictionaryString("#{20028}", rewardItemName);
        m_ChessBoardWnd.SetActive(true);
    }

    /// <summary>
    /// Hides the window and recreates 56 cells named "1000" to "1055", which makes 7 rows of 8 for
    /// the cells' index math. The window is shown again only when the cell-info reply arrives.
    /// Cells that fail to instantiate or lack the component are left out of m_CellObjects.
    /// </summary>
    public void InitChessBoardUI()
    {
        m_ChessBoardWnd.SetActive(false);
        Utils.CleanGrid(m_ChessBoardGrid.gameObject);
        m_CellObjects.Clear();
        for (int i = 0; i < 56; i++)
        {
            GameObject cell = AssetManager.InstantiateObjToParent(m_ChessBoardCell.gameObject, m_ChessBoardGrid.gameObject.transform, (i + 1000).ToString());
            if (null != cell)
            {
                cell.gameObject.SetActive(true);
                ChessBoardCell chessCell = cell.GetComponent<ChessBoardCell>();
                if (null != chessCell)
                {
                    m_CellObjects.Add(chessCell);
                }
            }
        }
        m_ChessBoardGrid.Reposition();
    }

    public void OnClickCloseChessBoard()
	{
        m_ChessBoardWnd.SetActive(false);
	}

    /// <summary>
    /// If the label text does not parse as an integer, nothing happens. A cost of 0 or less opens
    /// the cell at once. Otherwise a confirm box opens if bound currency covers the cost, or if
    /// there is no bound currency and unbound covers it, or if GetMoney_YuanBaoAndBind covers it;
    /// failing all three, the player is offered the shop. Example: cost 50 with 20 bound misses the
    /// first two tests; if the third passes, its message gets 20 and 30.
    /// </summary>
    public void OnClickChessBoardCell(int nIndex)
    {
        // 判断是不是第一次免费翻
        int nNeedBindMoney = 0;
        if (int.TryParse(m_CurUseMoney.text, out nNeedBindMoney))
        {
            if (nNeedBindMoney <= 0)
            {
                OnClickOpenChessBoardCellOk(nIndex);
                return;
            }
            else if (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() >= nNeedBindMoney)
            {
                string warningTip = StrDictionary.GetClientDictionaryString("#{20029}", nNeedBindMoney);
                MessageBoxController.OpenOKCancelBox(warningTip, string.Empty, () =>
                {
                    OnClickOpenChessBoardCellOk(nIndex);
                });

            }
            else if (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() == 0 && GameManager.PlayerDataPool.GetMoney_YuanBao() >= nNeedBindMoney)
            {
                string warningTip = StrDictionary.GetClientDictionaryString("#{20050}", nNeedBindMoney);
                MessageBoxController.OpenOKCancelBox(warningTip, string.Empty, () =>
                {
                    OnClickOpenChessBoardCellOk(nIndex);
                });
            }
            else if (GameManager.PlayerDataPool.GetMoney_YuanBaoAndBind() >= nNeedBindMoney)
            {

                string warningTip = StrDictionary.GetClientDictionaryString("#{20049}", GameManager.PlayerDataPool.GetMoney_YuanBaoBind(), (nNeedBindMoney - GameManager.PlayerDataPool.GetMoney_YuanBaoBind()));
                MessageBoxController.OpenOKCancelBox(warningTip, string.Empty, () =>
                {
                    OnClickOpenChessBoardCellOk(nIndex);
                });
            }
            else
            {
                MessageBoxController.OpenOKCancelBox(3683, -1, () =>
                {
                    // 跳转商城充值
                    ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.NONE);
                }, null);

                return;
            }
        }
    }

    /// <summary>
    /// Only sends the request; the cell changes when the GC_OPEN_CHESSBOARD_CELL_INFO reply is
    /// handled.
    /// </summary>
    public void OnClickOpenChessBoardCellOk(int nIndex)
    {
        CG_OPEN_CHESSBOARD_CELL_INFO_PAK req = new CG_OPEN_CHESSBOARD_CELL_INFO_PAK();
        req.data.OpenIndex = nIndex;
        req.SendPacket();
    }

    /// <summary>
    /// Rebuilds the cells before requesting their states, so the reply has cells to fill.
    /// </summary>
    public void OnClickOpenChessBoard()
    {
        InitChessBoardUI();
        CG_REQ_CHESSBOARD_CELL_INFO_PAK req = new CG_REQ_CHESSBOARD_CELL_INFO_PAK();
        req.SendPacket();
    }

    public void OnClickTip()
    {
        HelpTipsController.ShowTips(StrDictionary.GetClientDictionaryString("#{20030}"),string.Empty,HelpTipsInfo.Big);
    }

    public void HandleUpdatePacket(ProtobufPacket.GC_OPEN_CHESSBOARD_CELL_INFO rPacket)
    {
        // Ignores out-of-range indices and replies whose cell is not open. The previous cell's
        // effect is hidden before the new cell opens, so through this path only the latest opened
        // cell shows m_OpenBackIcon1.
        if (rPacket.OpenIndex >= 0 && rPacket.OpenIndex < m_CellObjects.Count)
        {
            if (null != m_CellObjects[rPacket.OpenIndex] && rPacket.CellInfo.IsOpen)
            {

                if (m_nPreOpenIdx != -1 && m_nPreOpenIdx >= 0 && m_nPreOpenIdx < m_CellObjects.Count)
                {
                    if (null != m_CellObjects[m_nPreOpenIdx])
                    {
                        m_CellObjects[m_nPreOpenIdx].HideChessCellEffect();
                    }
                }
                m_CellObjects[rPacket.OpenIndex].OpenChessCell(rPacket.CellInfo, rPacket.OpenIndex);
                m_nPreOpenIdx = rPacket.OpenIndex;
            }
        }
    }
}
