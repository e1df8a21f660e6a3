/*
 * Draws one color swatch of a fashion for either the fashion window or the color window. Init
 * reads the player's fashion record and its table row, then shows an empty slot for index -1, or a
 * tinted and possibly locked swatch with its active effect's number. The stored color index and
 * button type decide which window's handler gets the click. UpdateCurColor and UpdateChoose
 * refresh the in-use ring and selection mark without redrawing.
 */
using UnityEngine;
using Games.Table;

public class FashionColorBtn : MonoBehaviour 
{
    public enum BtnType
    {
        Btn_Invalid,
        Btn_FashionWindow,
        Btn_ColorWindow,
    }
    private int m_FashionId = -1;
    private int m_ColorIndex = -1;
    public UISprite m_Background;
    public GameObject m_EmptyColor;
    public GameObject m_LockPic;
    public GameObject m_CurEffect;
    public UILabel m_EffectLabel;
    public GameObject m_Choose;
    private BtnType m_ButtonType = BtnType.Btn_Invalid;
    public GameObject m_Using;     //正在使用中的颜色圈

    public int ColorIndex
    {
        get { return m_ColorIndex; }
    }

    /// <summary>
    /// If the fashion or its table row is missing, Init returns and changes nothing, so the
    /// previous index and type stay in place.
    /// </summary>
    public void Init(int nFashionId, int nColorIndex, BtnType btnType)
    {
        Games.Fashion.Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(nFashionId);
        if (fashion == null)
            return;

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(nFashionId, 0);
        if (null == fashionData)
            return;

        if (m_Using != null)
        {
            m_Using.SetActive(nColorIndex == fashion.CurColor);
        }

        m_Choose.SetActive(false);
        // Index -1 draws the empty slot: only the empty marker shows, with no color, lock or
        // effect.
        if (-1 == nColorIndex)
        {
            gameObject.SetActive(true);
            m_EmptyColor.SetActive(true);
            m_Background.gameObject.SetActive(false);
            m_CurEffect.SetActive(false);
            m_LockPic.SetActive(false);
        }
        else
        {
            int colorID = fashionData.GetColorIdbyIndex(nColorIndex);
            Tab_FashionColor fcdata = TableManager.GetFashionColorByID(colorID, 0);
            if (fcdata == null)
            {
                // An unknown color id hides the button and sets the index to -1, but the fashion
                // id and button type keep their old values.
                gameObject.SetActive(false);
                m_ColorIndex = -1;
                return;
            }

            gameObject.SetActive(true);
            m_EmptyColor.SetActive(false);
            m_Background.gameObject.SetActive(true);
            m_Background.color = Utils.GetColorByString(fcdata.BtnColor);

            // A color beyond the collected list is drawn locked, the same as an uncollected color.
            if (0 <= nColorIndex && nColorIndex < fashion.ColorCollect.Count)
                m_LockPic.SetActive(!fashion.ColorCollect[nColorIndex]);
            else
                m_LockPic.SetActive(true);

            if (0 <= nColorIndex && nColorIndex < fashion.EffectVisual.Count)
            {
                int effectVisual = fashion.EffectVisual[nColorIndex];
                // -1 means no effect is chosen. Otherwise the label shows the effect's 1-based
                // position in the color row's list, so a match at position 2 shows 3. If nothing
                // matches, the label keeps its old text.
                if (effectVisual != -1)
                {
                    m_CurEffect.SetActive(true);
                    for (int i = 0; i < fcdata.getEffectVisualCount(); ++i)
                    {
                        if (fcdata.GetEffectVisualbyIndex(i) == effectVisual)
                        {
                            m_EffectLabel.text = (i + 1).ToString();
                            break;
                        }
                    }
                }                    
                else
                    m_CurEffect.SetActive(false);
            }
            else
            {
                m_CurEffect.SetActive(false);
            }
        }

        m_FashionId = nFashionId;
        m_ColorIndex = nColorIndex;
        m_ButtonType = btnType;
    }

    public void OnBtnClick()
    {
        // The stored index, including -1 for the empty slot, is passed to the window unchanged.
        // Btn_Invalid does nothing.
        if (m_ButtonType == BtnType.Btn_FashionWindow && null != FashionWindow.Instance())
            FashionWindow.Instance().HandleFashionColorBtnClick(m_ColorIndex);

        if (m_ButtonType == BtnType.Btn_ColorWindow && null != FashionColorWindow.Instance())
            FashionColorWindow.Instance().HandleColorBtnClick(m_ColorIndex);
    }

    public void UpdateChoose(bool bChoose)
    {
        m_Choose.SetActive(bChoose);
    }

    public void UpdateCurColor()
    {
        Games.Fashion.Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(m_FashionId);
        if (fashion == null)
            return;

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_FashionId, 0);
        if (null == fashionData)
            return;

        if (m_Using != null)
        {
            m_Using.SetActive(m_ColorIndex == fashion.CurColor);
        }
    }
}
