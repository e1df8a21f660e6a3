/*
 * Show rebuilds the grid of colour buttons for one fashion and then chooses a colour through
 * HandleColorBtnClick. HandleColorBtnClick keeps the chosen index, marks the matching button,
 * shows the wear button only for an owned colour of an owned fashion, and fills the material text.
 * GetMaterialText reads the colour's materials from the fashion colour table and counts them in
 * the bag. OnClickWear sends the colour change for the kept fashion and colour, then hides the
 * panel. The static instance is set in Awake and cleared in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Table;

/// <summary>
/// Colour panel of the fashion window: every colour of one fashion as a FashionColorBtn, the
/// materials the chosen colour takes with the count in the bag, and wearing an owned colour.
/// </summary>
public class FashionColorWindow : MonoBehaviour
{
    public UIGrid m_ColorGrid;
    public GameObject m_ColorBtnItem;       // FashionColorBtn
    public UILabel m_MaterialLabel;
    public GameObject m_WearBtn;

    private static FashionColorWindow m_Instance = null;
    public static FashionColorWindow Instance()
    {
        return m_Instance;
    }

    private int m_FashionId = -1;
    private int m_ChooseColorIndex = -1;
    private List<FashionColorBtn> m_ColorBtnList = new List<FashionColorBtn>();

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Builds the buttons of the fashion's colours (index -1 is the plain fashion) and chooses
    /// nColorIndex.
    /// </summary>
    public void Show(int nFashionId, int nColorIndex)
    {
        gameObject.SetActive(true);
        m_FashionId = nFashionId;
        // The grid and the list are emptied before building, so a second Show does not leave the
        // buttons of the earlier fashion behind.
        Utils.CleanGrid(m_ColorGrid.gameObject);
        m_ColorBtnList.Clear();
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(nFashionId, 0);
        if (null != fashionData)
        {
            // The loop starts at -1, so a fashion with n colours gets n+1 buttons; with 3 colours
            // the indexes are -1, 0, 1 and 2.
            for (int i = -1; i < fashionData.getColorIdCount(); i++)
            {
                // Each object is named by its index plus 1000, so index -1 becomes "999" and index
                // 2 becomes "1002".
                GameObject obj = AssetManager.InstantiateObjToParent(m_ColorBtnItem, m_ColorGrid.transform, (i + 1000).ToString());
                FashionColorBtn btn = (null != obj) ? obj.GetComponent<FashionColorBtn>() : null;
                if (null == btn)
                {
                    // A failed object, or one without a FashionColorBtn, is skipped, so the list
                    // can hold fewer buttons than the loop ran.
                    continue;
                }
                btn.Init(nFashionId, i, FashionColorBtn.BtnType.Btn_ColorWindow);
                m_ColorBtnList.Add(btn);
            }
        }
        m_ColorGrid.Reposition();
        HandleColorBtnClick(nColorIndex);
    }

    public void HandleColorBtnClick(int nColorIndex)
    {
        m_ChooseColorIndex = nColorIndex;
        for (int i = 0; i < m_ColorBtnList.Count; i++)
        {
            m_ColorBtnList[i].UpdateChoose(m_ColorBtnList[i].ColorIndex == nColorIndex);
        }
        // Wearing needs both the fashion itself and the chosen colour to be owned.
        m_WearBtn.SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_FashionId)
            && GameManager.PlayerDataPool.FashionInfo.IsHaveFashionColor(m_FashionId, nColorIndex));
        m_MaterialLabel.text = GetMaterialText(nColorIndex);
    }

    /// <summary>
    /// One line per material: name and have/need, red when the bag holds too few.
    /// </summary>
    string GetMaterialText(int nColorIndex)
    {
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_FashionId, 0);
        // The plain fashion (index -1) and any other negative index get no material text.
        if (null == fashionData || nColorIndex < 0)
        {
            return string.Empty;
        }
        Tab_FashionColor colorData = TableManager.GetFashionColorByID(fashionData.GetColorIdbyIndex(nColorIndex), 0);
        if (null == colorData)
        {
            return string.Empty;
        }
        string strText = string.Empty;
        // The loop stops at the shorter of the id and count lists, so a material id without a
        // matching count is left out.
        for (int i = 0; i < colorData.getMaterialIdCount() && i < colorData.getMaterialCountCount(); i++)
        {
            Tab_CommonItem tabItem = TableManager.GetCommonItemByID(colorData.GetMaterialIdbyIndex(i), 0);
            if (null == tabItem)
            {
                continue;
            }
            int nNeed = colorData.GetMaterialCountbyIndex(i);
            int nHave = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabItem.Id);
            // With need 2, a bag count of 3 shows "3/2" in green and a count of 1 shows "1/2" in
            // red; "[-]" ends the colour.
            strText += string.Format("{0}{1} {2}/{3}[-]\n", nHave >= nNeed ? "[7eff00]" : "[ffa8a8]", tabItem.Name, nHave, nNeed);
        }
        return strText;
    }

    public void OnClickWear()
    {
        // Nothing is sent for a colour that is not owned, and the panel then stays open.
        if (!GameManager.PlayerDataPool.FashionInfo.IsHaveFashionColor(m_FashionId, m_ChooseColorIndex))
        {
            return;
        }
        CG_FASHION_COLOR_CHANGE_PAK pak = new CG_FASHION_COLOR_CHANGE_PAK();
        pak.data.FashionId = m_FashionId;
        pak.data.ColorIndex = m_ChooseColorIndex;
        pak.SendPacket();
        OnClickClose();
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
