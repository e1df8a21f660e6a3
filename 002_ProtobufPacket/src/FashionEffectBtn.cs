/*
 * One effect button for a fashion color. Init shows the effect at a given index of the color's
 * table row, labelled with its 1-based number. InitEmpty shows the empty marker and sets
 * EffectVisual to -1. A click passes EffectVisual to the FashionWindow instance.
 */
using UnityEngine;
using Games.Table;

public class FashionEffectBtn : MonoBehaviour 
{
    public UILabel m_EffectLabel;
    public GameObject m_NormalEffect;
    public GameObject m_EmptyEffect;
    public GameObject m_Choose;

    private int m_EffectVisual = -1;
    public int EffectVisual
    {
        get { return m_EffectVisual; }
    }

    public void InitEmpty()
    {
        m_NormalEffect.SetActive(false);
        m_EmptyEffect.SetActive(true);
        m_EffectVisual = -1;
    }

    public void Init(int nColorId, int nEffectIndex)
    {
        Tab_FashionColor colorData = TableManager.GetFashionColorByID(nColorId, 0);
        if (null == colorData)
            return;

        // A negative visual id at that index hides the button and clears EffectVisual. An unknown
        // color id returns with nothing changed.
        if ( colorData.GetEffectVisualbyIndex( nEffectIndex ) < 0 )
        {
            gameObject.SetActive(false);
            m_EffectVisual = -1;
            return;
        }

        gameObject.SetActive(true);
        m_NormalEffect.SetActive(true);
        m_EmptyEffect.SetActive(false);

        m_EffectLabel.text = (nEffectIndex + 1).ToString();
        m_EffectVisual = colorData.GetEffectVisualbyIndex(nEffectIndex);
    }

    public void OnBtnClick()
    {
        if (null != FashionWindow.Instance())
            FashionWindow.Instance().HandleColorEffectBtnClick(m_EffectVisual);
    }

    public void UpdateChoose(bool bChoose)
    {
        m_Choose.SetActive(bChoose);
    }
}
