using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's sound on the GameManager object: one background music (Sounds table ids) and the
/// sound effects playing. The player's switches (EnableBGM, EnableSFX) silence them; voice chat
/// silences both while it records or plays.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private bool m_bEnableBGM = true;
    private bool m_bEnableSFX = true;
    private bool m_bInChatVoice = false;
    private int m_nCurBGM = -1;
    private List<int> m_PlayingSFX = new List<int>();

    void Awake()
    {
        m_bEnableBGM = PlayerPreferenceData.SystemMusic > 0;
        m_bEnableSFX = PlayerPreferenceData.SystemSoundEffect > 0;
    }

    public bool EnableBGM
    {
        get { return m_bEnableBGM; }
        set { m_bEnableBGM = value; }
    }

    public bool EnableSFX
    {
        get
        {
            return m_bEnableSFX;
        }
        set
        {
            m_bEnableSFX = value;
            if (!value)
            {
                StopAllSoundEffect();
            }
        }
    }

    /// <summary>
    /// The background music heard now, -1 for none (switched off, in voice chat, or not set).
    /// </summary>
    public int CurBGM
    {
        get { return (m_bEnableBGM && !m_bInChatVoice) ? m_nCurBGM : -1; }
    }

    /// <summary>
    /// The music to play in the background, fading the old one out and the new one in; kept while
    /// music is off, and heard once it is back on.
    /// </summary>
    public void PlayBGMusic(int nSoundID, float fFadeOutTime, float fFadeInTime)
    {
        m_nCurBGM = nSoundID;
    }

    public void StopBGM(float fFadeOutTime)
    {
        m_nCurBGM = -1;
    }

    /// <summary>
    /// Plays an effect once; nothing while effects are off or voice chat runs. target is what the
    /// sound comes from (null: the listener).
    /// </summary>
    public void PlaySoundEffect(int nSoundID, float fVolume = 1.0f, Transform target = null)
    {
        if (!m_bEnableSFX || m_bInChatVoice || nSoundID < 0)
        {
            return;
        }
        m_PlayingSFX.Add(nSoundID);
    }

    public void StopSoundEffect(int nSoundID)
    {
        m_PlayingSFX.RemoveAll(id => id == nSoundID);
    }

    public void StopAllSoundEffect()
    {
        m_PlayingSFX.Clear();
    }

    public bool IsSoundEffectPlaying(int nSoundID)
    {
        return m_PlayingSFX.Contains(nSoundID);
    }

    public void EnterChatVoice()
    {
        m_bInChatVoice = true;
        StopAllSoundEffect();
    }

    public void LeaveChatVoice()
    {
        m_bInChatVoice = false;
    }
}
