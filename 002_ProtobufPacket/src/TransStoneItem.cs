/*
 * One icon on a transformation-stone page. Init loads the icon from the stone table, greys it out
 * when the player does not own the stone and shows a red "new" badge for stones marked new. A
 * click notifies the stone window and clears the new mark in the player's data.
 */
using UnityEngine;

public class TransStoneItem : MonoBehaviour 
{
    public UISprite m_Icon;
    public GameObject m_ChoosePic;
    public GameObject m_DisablePic;
    public GameObject m_NewRed;

    private DragPageItem m_DragPage = null;
    private int m_TransStoneId = -1;
    public int TransStoneId
    {
        get { return m_TransStoneId; }
    }
    public void Init(int stoneid)
    {
        Games.Table.Tab_TransStoneData stonedata = Games.Table.TableManager.GetTransStoneDataByID(stoneid, 0);

        if (null == stonedata)
            return;

        m_TransStoneId = stoneid;

        Games.Item.Item.SetIcon(m_Icon, stonedata.Atlas, stonedata.Icon);

        m_ChoosePic.SetActive(false);
        // The disable overlay is active exactly when the player does not own the stone.
        m_DisablePic.SetActive(!GameManager.PlayerDataPool.PlayerTransStone.IsHaveTransStone(stoneid));

        UpdateNewRed();

        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);
    }

    public void UpdateChoose(bool bChoose)
    {
        m_ChoosePic.SetActive(bChoose);
    }

    public void OnItemClick()
    {
        if(null != TransStoneWindow.Instance())
        {
            TransStoneWindow.Instance().HandleTransStoneItemClick(m_TransStoneId);
        }

        // The new mark is cleared only while the badge is showing; the badge stays visible until
        // UpdateNewRed runs again.
        if (m_NewRed.activeSelf)
        {
            GameManager.PlayerDataPool.PlayerTransStone.DelNewTransStoneId(m_TransStoneId);
        }
    }

    public void UpdateNewRed()
    {
        m_NewRed.SetActive(GameManager.PlayerDataPool.PlayerTransStone.IsHaveNewTransStoneId(m_TransStoneId));
    }

    /// <summary>
    /// The same clearing step as in OnItemClick, without notifying the window.
    /// </summary>
    public void DelNewTransSteonId()
    {
        if (m_NewRed.activeSelf)
        {
            GameManager.PlayerDataPool.PlayerTransStone.DelNewTransStoneId(m_TransStoneId);
        }
    }
	
}
