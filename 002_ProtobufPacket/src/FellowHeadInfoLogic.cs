/*
 * Head-top display for a fellow: a name label, a samsara badge whose wings spread to fit the name,
 * and a speech bubble. ShowPaoPao sizes the bubble to its text and starts fade tweens whose delay
 * grows with the text's UTF-8 byte count. Init stores the role name, which UpdateRoleNameColor
 * later prefixes with a color string.
 */
using UnityEngine;

public class FellowHeadInfoLogic : MonoBehaviour
{
    const float TextTimeLength = 1f;

    private string m_RoleName;

    private const float PaoPaoTweenDuration = 2f;

    private const float PaoPaoMaxTime = 60;

    private const int m_StandardLWingPosx = 170;
    private const int m_StandardRWingPosx = 344;

    public UILabel m_NameLabel;
    public GameObject m_OriginalHeadInfo;
    public GameObject m_PaoPaoObj;
    public UILabel m_PaoPaoLabel;
    public UISprite[] m_PaoPaoBG;

    public TweenAlpha[] m_PaoPaoTween;
    public GameObject m_SamsaraObject;      //轮回的文字
    public GameObject m_SamsaraLWing;       //轮回的左翅膀
    public GameObject m_SamsaraRWing;       //轮回的右翅膀
    public void Init(string szRoleName, int nSamsara)
    {
        m_RoleName = szRoleName;
        m_PaoPaoObj.SetActive(false);
        UpdateSamsara(nSamsara);
    }

    public void UpdateSamsara(int nSamsara)
    {
        m_SamsaraObject.SetActive(nSamsara > 0);
        if (nSamsara > 0)
        {
            // The wings move outward by half the name width. With a name 100 wide, the left wing
            // sits at 120 and the right at 394.
            int halfNameWidth = (int)(m_NameLabel.width / 2);
            m_SamsaraLWing.transform.localPosition = new Vector3(m_StandardLWingPosx - halfNameWidth, 0, 0);
            m_SamsaraRWing.transform.localPosition = new Vector3(m_StandardRWingPosx + halfNameWidth, 0, 0);
        }
    }

    public void UpdateRoleNameColor(string szColor)
    {
        m_NameLabel.text = szColor + m_RoleName;
    }

    public void ShowOriginalHeadInfo(bool bShow)
    {
        if (null != m_OriginalHeadInfo)
        {
            m_OriginalHeadInfo.SetActive(bShow);
        }
    }

    public void UpdateDepth(int depth)
    {
        m_NameLabel.depth = depth;
        for (int i = 0; i < m_PaoPaoBG.Length; i++)
        {
            m_PaoPaoBG[i].depth = depth;
        }
        // The bubble text is kept one depth above its backgrounds so it draws on top.
        m_PaoPaoLabel.depth = depth + 1;
    }

    public void ShowPaoPao(string szPaoPao)
    {
        if (szPaoPao == null || szPaoPao == "")
            return;

        if (!m_PaoPaoObj.activeInHierarchy)
            m_PaoPaoObj.SetActive(true);

        // First lays the text out as a wrapped block 352 wide, anchored bottom-left, then sizes
        // every background to 38 plus the printed height.
        m_PaoPaoLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        m_PaoPaoLabel.pivot = UIWidget.Pivot.BottomLeft;
        m_PaoPaoLabel.transform.localPosition = new Vector3(-176, 16, 0);
        m_PaoPaoLabel.width = 352;
        m_PaoPaoLabel.text = szPaoPao;
        for (int i = 0; i < m_PaoPaoBG.Length; i++)
        {
            m_PaoPaoBG[i].height = 38 + (int)m_PaoPaoLabel.printedSize.y;
            m_PaoPaoBG[i].width = 190;
        }
        // If the text fits on one line, it is laid out again centered and free-sized, and the
        // background width becomes half the printed width plus 14.
        if (m_PaoPaoLabel.printedSize.y <= m_PaoPaoLabel.fontSize)
        {
            m_PaoPaoLabel.pivot = UIWidget.Pivot.Bottom;
            m_PaoPaoLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            m_PaoPaoLabel.transform.localPosition = new Vector3(0, 16, 0);
            for (int i = 0; i < m_PaoPaoBG.Length; i++)
            {
                m_PaoPaoBG[i].width = (int)(m_PaoPaoLabel.printedSize.x / 2) + 14;
            }
            m_PaoPaoLabel.text = szPaoPao;
        }

        for (int i = 0; i < m_PaoPaoTween.Length; i++)
        {
            m_PaoPaoTween[i].ResetToBeginning();
            // The delay is one third of a second per UTF-8 byte, capped so delay plus the 2-second
            // fade stays within 60 seconds. So 90 bytes gives 30 s, while 300 bytes would give 100
            // s and is cut to 58 s.
            float time = TextTimeLength * System.Text.Encoding.UTF8.GetByteCount(szPaoPao) / 3;
            if (time + PaoPaoTweenDuration > PaoPaoMaxTime)
                time = PaoPaoMaxTime - PaoPaoTweenDuration;
            m_PaoPaoTween[i].delay = time;
            m_PaoPaoTween[i].duration = PaoPaoTweenDuration;
            m_PaoPaoTween[i].PlayForward();
        }
    }
}
