/*
 * One square of the chessboard, shown either as a closed tile or as the item it revealed. Init
 * sets a cell from bulk server data without the open effect. OpenChessCell, used when a single
 * cell is turned over, also shows m_OpenBackIcon1 until HideChessCellEffect clears it. Both end in
 * UpdateCloseIcon. Clicks on closed cells are passed to ChessBoardController by index.
 */
using UnityEngine;

public class ChessBoardCell : MonoBehaviour {

    public KnapsackItem m_KnapsackItem;
    public UISprite     m_CloseIcon;
    public UISprite     m_CloseIcon1;
    public UISprite     m_OpenBackIcon1;
    /// <summary>
    /// Position on the board, read as row-major with 8 columns by UpdateCloseIcon.
    /// </summary>
    private int         m_nIndex;
    private bool        m_bIsOpen;

	// Use this for initialization
    public void Init(ProtobufPacket._CHESSBOARD_CELL_INFO cellInfo,int nIndex)
	{
        if (null != cellInfo)
        {
            m_nIndex = nIndex;
            if (cellInfo.IsOpen)
            {
                // The revealed item is always shown as bound, labelled with its stack count.
                Games.Item.Item item = new Games.Item.Item();
                item.DataID = cellInfo.ItemID;
                item.Bind = true;
                item.StackCount = cellInfo.ItemCount;
                m_KnapsackItem.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, cellInfo.ItemCount.ToString());
                m_KnapsackItem.gameObject.SetActive(true);
            }
            else
            {
                m_KnapsackItem.gameObject.SetActive(false);
            }
            m_bIsOpen = cellInfo.IsOpen;
            m_OpenBackIcon1.gameObject.SetActive(false);
            UpdateCloseIcon();
        }
	}

    public void OnClickChessBoardCellItem()
    {
        // Open cells ignore clicks; closed ones need a live controller instance.
        if (!m_bIsOpen)
        {
            if (ChessBoardController.Instance())
            {
                ChessBoardController.Instance().OnClickChessBoardCell(m_nIndex);
            }
        }
    }

    public void UpdateCloseIcon()
    {
        if (!m_bIsOpen)
        {
            // Alternates two closed sprites like a checkerboard: m_CloseIcon when row and column
            // differ in parity. Example: index 9 is row 1, col 1 (same parity), so m_CloseIcon1
            // shows; index 10 is row 1, col 2, so m_CloseIcon shows.
            int nRow = m_nIndex / 8;
            int nCol = m_nIndex % 8;
            if ((nRow%2 == 0 && nCol%2 !=0 )||
                (nRow % 2 != 0 && nCol % 2 == 0))
            {
                m_CloseIcon.gameObject.SetActive(true);
                m_CloseIcon1.gameObject.SetActive(false);
            }
            else
            {
                m_CloseIcon.gameObject.SetActive(false);
                m_CloseIcon1.gameObject.SetActive(true);
            }
        }
        else
        {
            m_CloseIcon.gameObject.SetActive(false);
            m_CloseIcon1.gameObject.SetActive(false);
        }
    }

    public void OpenChessCell(ProtobufPacket._CHESSBOARD_CELL_INFO cellInfo, int nIndex)
    {
        if (null != cellInfo)
        {
            m_nIndex = nIndex;
            Games.Item.Item item = new Games.Item.Item();
            item.DataID = cellInfo.ItemID;
            item.Bind = true;
            item.StackCount = cellInfo.ItemCount;
            m_KnapsackItem.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, cellInfo.ItemCount.ToString());
            m_KnapsackItem.gameObject.SetActive(true);
            // Takes IsOpen from the packet rather than forcing true, so the close icons follow the
            // server's flag.
            m_bIsOpen = cellInfo.IsOpen;
            m_OpenBackIcon1.gameObject.SetActive(true);
            UpdateCloseIcon();
        }
    }

    public void HideChessCellEffect()
    {
        m_OpenBackIcon1.gameObject.SetActive(false);
    }
	
}
