/*
 * Shows one spectator member row: profession head icon, level, VIP tag, name and HP bar, plus a
 * highlight when it is the view's selected row. BigWorldPvPViewLogic.UpdateMember fills it through
 * UpdateInfo, which also stores the object id; a click hands that id back to the view's
 * OnItemClick. Level and name colors switch between the normal and samsara sets depending on
 * Utils.CalcSamsara's result.
 */
using UnityEngine;

public class BigWorldPvPViewMemItemLogic : MonoBehaviour
{
    public UILabel m_MemberName = null;
    public UILabel m_LevelText = null;
    public UISprite m_HP = null;
    /// <summary>
    /// -1 until UpdateInfo runs; OnItemClick sends whatever is stored.
    /// </summary>
    private int m_nObjId = -1;
    public GameObject SprHightlight = null;
    public UISprite m_HeadPic = null;
    public UILabel m_VipLevelLabel = null;

    static Color NameColor = new Color(1f, 1f, 1f, 1f);
    static Color NomalLvColor = new Color(0.18431373f, 0.9372549f, 0.9019608f, 1f);
    static Color SamsaraLvColor = new Color(1f, 0.93333334f, 0.2f, 1f);
    static Color NomalEffectColor = new Color(0.043137256f, 0.44313726f, 0.69411767f, 1f);
    static Color SamsaraEffectColor = new Color(0.41960785f, 0.25882354f, 0.023529412f, 1f);

    public void UpdateInfo(int _nObjId, int _nPro, int _nLev, int _nCurHp, int _nMaxHp, string _strName, int _nVipLev)
    {
        m_nObjId = _nObjId;

        m_HeadPic.spriteName = Utils.GetProfessionHeadIconName(_nPro);
        //X转
        int iSamsara = 0;
        int iSamsaraLevel = 0;
        Utils.CalcSamsara(_nLev, ref iSamsara, ref iSamsaraLevel);
        // A nonzero samsara count from CalcSamsara picks the samsara colors for both level text
        // and outline, otherwise the normal ones.
        Color iLevColor = iSamsara != 0 ? SamsaraLvColor : NomalLvColor;
        Color iEffColor = iSamsara != 0 ? SamsaraEffectColor : NomalEffectColor;
        // The label's current alpha is kept, so only the color parts change, and the color is
        // assigned only when it differs.
        iLevColor.a = m_LevelText.color.a;
        iEffColor.a = m_LevelText.effectColor.a;
        if (m_LevelText.color != iLevColor)
        {
            m_LevelText.color = iLevColor;
        }
        if (m_LevelText.effectColor != iEffColor)
        {
            m_LevelText.effectColor = iEffColor;
        }
        m_LevelText.text = Utils.GetLevelName(_nLev);

        //vip等级
        if (_nVipLev > 0)
        {
            m_VipLevelLabel.text = string.Format("VIP{0}", _nVipLev);
        }
        else
        {
            m_VipLevelLabel.text = string.Empty;
        }

        //名字颜色
        Color iColor = iSamsara != 0 ? SamsaraEffectColor : NomalEffectColor;
        iColor.a = m_MemberName.effectColor.a;
        if (iColor != m_MemberName.effectColor)
        {
            m_MemberName.effectColor = iColor;
        }

        Color iColorName = NameColor;
        iColorName.a = m_MemberName.color.a;
        if (m_MemberName.color != iColorName)
        {
            m_MemberName.color = iColorName;
        }

        m_MemberName.text = _strName;

        // A max HP of zero or less shows a full bar instead of dividing by zero; otherwise 300 of
        // 1200 gives 0.25.
        if (_nMaxHp <= 0)
        {
            m_HP.fillAmount = 1f;
        }
        else
        {
            m_HP.fillAmount = (float)_nCurHp / (float)_nMaxHp;
        }

        if (SprHightlight.activeSelf)
        {
            // The highlight stays only while this row is the view's current selection, so a reused
            // row drops an old highlight.
            if (null == BigWorldPvPViewLogic.Instance() || null == BigWorldPvPViewLogic.Instance().CurSelectItem || BigWorldPvPViewLogic.Instance().CurSelectItem != this)
            {
                EnableHighlight(false);
            }
        }

        gameObject.SetActive(true);
    }

    public void OnItemClick()
    {
        if (null != BigWorldPvPViewLogic.Instance())
        {
            BigWorldPvPViewLogic.Instance().OnItemClick(m_nObjId, this);
        }
    }

    public void EnableHighlight(bool bEnable)
    {
        if (null != SprHightlight)
        {
            SprHightlight.SetActive(bEnable);
        }
    }
}
