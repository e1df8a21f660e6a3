/*
 * A cooldown overlay that moves through ListenCD, ThisCD, FadeIn and FadeOut. Init starts a
 * countdown, and Update redraws the fill and seconds label each frame. When time runs out, a
 * bright sprite fades in and out while a scale sprite shrinks, then the state returns to ListenCD.
 * Disabling the object hides every part and stops any cooldown in progress.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class FlyIdleBarCD : MonoBehaviour 
{
    const float m_ScaleStart = 1.5f;
    const float m_ScaleAlphaStart = 0.8f;
    const int m_BrightPlayCount = 20;
    public enum CDState
    {
        ListenCD = 0,
        ThisCD = 1,
        FadeIn = 2,
        FadeOut = 3,
    }
    public UISprite m_CDSprite;
    public UILabel m_CDLabel;
    public UISprite m_BrightSprite, m_ScaleSprite;

    /// <summary>
    /// fCDTime holds the seconds remaining, and m_ThisCDTime holds the full length used for the
    /// fill fraction.
    /// </summary>
    float fCDTime = 0f;
    float m_ThisCDTime = 0f;
    CDState m_CDState = CDState.ListenCD;

    public void Init(float thiscd)
    {
        // Nothing starts when there is no main player or player data pool.
        if(ObjManager.MainPlayer == null)
            return;

        if(GameManager.PlayerDataPool == null)
            return;

        fCDTime = thiscd;
        m_ThisCDTime = thiscd;

        m_CDSprite.fillAmount = 0f;
        m_CDSprite.gameObject.SetActive(true);

        m_CDLabel.text = string.Empty;
        m_CDLabel.gameObject.SetActive(true);

        m_BrightSprite.alpha = 0f;
        m_BrightSprite.gameObject.SetActive(true);

        m_ScaleSprite.alpha = 0f;
        m_ScaleSprite.gameObject.SetActive(true);

        m_CDState = CDState.ThisCD;
    }

    void Update()
    {
        Tick_PlayCD();
        Tick_PlayBright();

        // The tick functions run before the decrement, so the frame on which time reaches zero is
        // acted on one frame later.
        if(fCDTime > 0f)
            fCDTime -= Time.deltaTime;
    }

    void OnDisable()
    {
        HideCDInfo();
        m_CDState = CDState.ListenCD;
        fCDTime = 0f;
    }

    public void HideCDInfo()
    {
        if(this == null)
            return;

        if(m_CDSprite != null && m_CDSprite.gameObject != null)
            m_CDSprite.gameObject.SetActive(false);

        if(m_CDLabel != null && m_CDLabel.gameObject != null)
            m_CDLabel.gameObject.SetActive(false);

        if(m_BrightSprite != null && m_BrightSprite.gameObject != null)
            m_BrightSprite.gameObject.SetActive(false);

        if(m_ScaleSprite != null && m_ScaleSprite.gameObject != null)
            m_ScaleSprite.gameObject.SetActive(false);
    }

    void Tick_PlayCD()
    {
        if(m_CDState != CDState.ThisCD)
            return;

        if(fCDTime > 0f)
        {
            if(m_ThisCDTime > 0f)
            {
                // The fill runs from 1 down to 0, and the label rounds up. With 2.3 seconds left
                // of 5, the fill is 0.46 and the label shows 3.
                m_CDSprite.fillAmount = fCDTime / m_ThisCDTime;
                m_CDLabel.text = Mathf.CeilToInt(fCDTime).ToString();
            }
        }
        else
        {
            // When time runs out, the scale sprite is reset to scale 1.5 and alpha 0.8 before the
            // fade begins.
            m_CDSprite.fillAmount = 0f;
            m_CDLabel.text = string.Empty;
            m_BrightSprite.alpha = 0f;
            m_ScaleSprite.transform.localScale = m_ScaleStart * Vector3.one;
            m_ScaleSprite.alpha = m_ScaleAlphaStart;
            m_CDState = CDState.FadeIn;
        }
    }

    void Tick_PlayBright()
    {
        if(m_CDState != CDState.FadeIn && m_CDState != CDState.FadeOut)
            return;

        if(m_CDState == CDState.FadeIn)
        {
            // The steps are per frame, not per second. Bright alpha rises 0.1 a frame, so the
            // fade-in takes about 10 frames, and over them the scale drops from 1.5 to about 1.25.
            m_BrightSprite.alpha += 0.1f;
            m_ScaleSprite.transform.localScale -= 0.025f * Vector3.one;
            m_ScaleSprite.alpha -= 0.04f;

            if(m_BrightSprite.alpha >= 1f)
            {
                m_BrightSprite.alpha = 1f;
                m_CDState = CDState.FadeOut;
            }
        }

        if(m_CDState == CDState.FadeOut)
        {
            m_BrightSprite.alpha -= 0.1f;
            m_ScaleSprite.transform.localScale -= 0.025f * Vector3.one;
            m_ScaleSprite.alpha -= 0.04f;

            // The fade-out ends after about 10 more frames. By then alpha nears 0 and scale nears
            // 1.0, so either check may end it first.
            if(m_BrightSprite.alpha <= 0f || m_ScaleSprite.transform.localScale.x <= 1f || m_ScaleSprite.transform.localScale.y <= 1f || m_ScaleSprite.transform.localScale.z <= 1f)
            {
                PlayCDOver();
            }
        }
    }

    void PlayCDOver()
    {
        m_CDSprite.fillAmount = 0f;
        m_CDLabel.text = string.Empty;
        m_BrightSprite.alpha = 0f;
        m_ScaleSprite.alpha = 0f;
        m_CDState = CDState.ListenCD;
    }
}
