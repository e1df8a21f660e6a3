/*
 * Keeps the sound settings toggles in step with PlayerPreferenceData. OnEnable fills the toggles
 * and subscribes the refresh to the anchor manager's sound-change event, and OnDisable removes it.
 * While the anchor manager holds a sound backup, each handler refuses to turn its toggle on: it
 * shows a notice and unticks the toggle without saving. Turning a toggle off is always saved.
 * Turning sound effects off also turns the XP voice off, and turning the XP voice on also turns
 * sound effects on.
 */
using UnityEngine;

public class SoundSettingLogic : MonoBehaviour 
{
    public UIToggle m_Music;
    public UIToggle m_SoundEffect;
    public UIToggle m_TeamVoice;
    public UIToggle m_GuildVoice;
    public UIToggle m_WorldVoice;
    public UIToggle m_FamilyVoice;
    public UIToggle m_LoudSpeakerVoice;
    public UIToggle m_XpSpeakerVoice;

    void OnEnable()
    {
        OnUpdateUI();

        // The event is hooked only when a data pool and an anchor manager exist at enable time; if
        // they appear later, this panel is not refreshed by the event until it is enabled again.
        if( AnchorMgr != null )
        {
            AnchorMgr.DelAnchorSoundChange += OnUpdateUI;
        }
    }

    void OnDisable()
    {
        if( AnchorMgr != null )
        {
            AnchorMgr.DelAnchorSoundChange -= OnUpdateUI;
        }
    }

    void OnUpdateUI()
    {
        m_Music.value = PlayerPreferenceData.SystemMusic == 1 ? true : false;
        m_SoundEffect.value = PlayerPreferenceData.SystemSoundEffect == 1 ? true : false;
        m_TeamVoice.value = PlayerPreferenceData.TeamVoice;
        m_GuildVoice.value = PlayerPreferenceData.GuildVoice;
        m_WorldVoice.value = PlayerPreferenceData.WorldVoice;
        m_FamilyVoice.value = PlayerPreferenceData.FamilyVoice;
        m_LoudSpeakerVoice.value = PlayerPreferenceData.LoudSpeakerVoice;
        m_XpSpeakerVoice.value = PlayerPreferenceData.XpSpeakerVoice;
    }

    /// <summary>
    /// Null when GameManager has no player data pool, so every caller checks the result before
    /// using it.
    /// </summary>
    public Games.Anchor.AnchorManager AnchorMgr
    {
        get
        {
            if (GameManager.PlayerDataPool == null)
            {
                return null;
            }

            return GameManager.PlayerDataPool.AnchorMgr;
        }
    }

    /// <summary>
    /// Returns false without an anchor manager, so all toggles then behave normally.
    /// </summary>
    public bool IsAnchorSoundSetting()
    {
        if (AnchorMgr == null)
        {
            return false;
        }

        return AnchorMgr.HaveSoundBackup;
    }

    public void OnMusic()
    {
        if (m_Music.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_Music.value = false;
            return;
        }

        // The preference is saved even when no SoundManager exists to apply the change now.
        if (GameManager.SoundManager != null)
        {
            GameManager.SoundManager.EnableBGM = m_Music.value;
        }

        PlayerPreferenceData.SystemMusic = m_Music.value ? 1 : 0;
}

    public void OnSoundEffect()
    {
        if (m_SoundEffect.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_SoundEffect.value = false;
            return;
        }

        if (GameManager.SoundManager != null)
        {
            GameManager.SoundManager.EnableSFX = m_SoundEffect.value;
        }        

        PlayerPreferenceData.SystemSoundEffect = m_SoundEffect.value ? 1 : 0;

        // Turning sound effects off also switches the XP voice off and saves that through
        // OnXpSpeakerVoice. With that toggle off, the handler does not call back here, so the two
        // calls do not loop.
        if( !m_SoundEffect.value )
        {
            m_XpSpeakerVoice.value = false;
            OnXpSpeakerVoice();
        }
    }

    public void OnTeamVoice()
    {
        if (m_TeamVoice.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_TeamVoice.value = false;
            return;
        }

        PlayerPreferenceData.TeamVoice = m_TeamVoice.value;
    }

    public void OnGuildVoice()
    {
        if (m_GuildVoice.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_GuildVoice.value = false;
            return;
        }

        PlayerPreferenceData.GuildVoice = m_GuildVoice.value;
    }

    public void OnWorldVoice()
    {
        if (m_WorldVoice.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_WorldVoice.value = false;
            return;
        }

        PlayerPreferenceData.WorldVoice = m_WorldVoice.value;
    }

    public void OnFamilyVoice()
    {
        if (m_FamilyVoice.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_FamilyVoice.value = false;
            return;
        }

        PlayerPreferenceData.FamilyVoice = m_FamilyVoice.value;
    }

    public void OnLoudSpeakerVoice()
    {
        if (m_LoudSpeakerVoice.value && IsAnchorSoundSetting())
        {
            Utils.CentreNotice("#{8788}");
            m_LoudSpeakerVoice.value = false;
            return;
        }

        PlayerPreferenceData.LoudSpeakerVoice = m_LoudSpeakerVoice.value;
    }

    public void OnXpSpeakerVoice()
    {
        if (m_XpSpeakerVoice.value && IsAnchorSoundSetting() )
        {
            Utils.CentreNotice("#{8788}");
            m_XpSpeakerVoice.value = false;
            return;
        }

        PlayerPreferenceData.XpSpeakerVoice = m_XpSpeakerVoice.value;
        // Turning the XP voice on forces sound effects on through OnSoundEffect. Because the
        // sound-effect toggle is then on, OnSoundEffect does not call back here.
        if( m_XpSpeakerVoice.value )
        {
            m_SoundEffect.value = true;
            OnSoundEffect();
        }
    }
}
