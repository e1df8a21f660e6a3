/*
 * Drives the cooldown overlay of one skill-bar button as a per-frame state machine. Init reads the
 * skill's full cooldown and the public cooldown length from tables and enters ListenCD. Each
 * Update then runs Tick_CDListen, Tick_PlayCD and Tick_PlayBright in that order, so a state set by
 * one tick is acted on by the next within the same frame. Remaining times are polled from the main
 * player's skill list, PlayerDataPool.SkillPublicCDTime and the static CurFaBaoSkillCDTime shared
 * by every instance. A finished skill cooldown plays a brightness flash and shrinking scale sprite
 * before returning to ListenCD, while a finished public cooldown returns directly.
 */
using UnityEngine;

public class SkillBarCD : MonoBehaviour
{
    /// <summary>
    /// ListenCD waits for a cooldown to start, PublicCD and SkillCD draw the fill, and FadeIn and
    /// FadeOut play the end flash.
    /// </summary>
    public enum CDState
    {
        ListenCD,
        PublicCD,
        SkillCD,
        FadeIn,
        FadeOut,
    }

    /// <summary>
    /// Static, so every instance reads one value, compared against other times in seconds; this
    /// class only reads it.
    /// </summary>
    private static float m_fCurFaBaoSkillCDTime = 0;
    public static float CurFaBaoSkillCDTime
    {
        get
        {
            return SkillBarCD.m_fCurFaBaoSkillCDTime;
        }
        set
        {
            SkillBarCD.m_fCurFaBaoSkillCDTime = value;
        }
    }

    public UISprite m_CDSprite;
    public UILabel m_CDLabel;
    public UISprite m_BrightSprite;
    public UISprite m_ScaleSprite;

    /// <summary>
    /// Scale and alpha of the scale sprite when the flash begins; Tick_PlayBright shrinks it toward
    /// 1 and fades it.
    /// </summary>
    private const float m_ScaleStart = 1.5f;

    private const float m_ScaleAlphaStart = 0.8f;

    private const int m_BrightPlayCount = 20;

    /// <summary>
    /// Full lengths in seconds used as fill divisors; a value of 0 or less stops the fill for that
    /// cooldown from updating.
    /// </summary>
    private float m_PublicCDTime = 0f;
    private float m_SkillCDTime = 0f;

    private CDState m_CDState = CDState.ListenCD;

    private int m_SkillIndex = -1;
    /// <summary>
    /// An auto-skill slot from 0 to 4 takes priority over the FaBao flag and m_SkillIndex in every
    /// tick; -1 means none.
    /// </summary>
    private int m_nAutoSkillIndex = -1;
    private bool m_bInited = false;
    private bool m_bIsFaBaoSkill = false;

    /// <summary>
    /// When the main player, player data or a needed table row is missing, it returns early and
    /// leaves m_bInited as it was, which on a first call keeps Update idle. Table times are
    /// milliseconds, so a CDTime of 1500 becomes 1.5 seconds.
    /// </summary>
    public void Init(int skillexid, string scalesprite, bool bIsFabaoSkill, int nAutoSkillIndex)
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (GameManager.PlayerDataPool == null)
        {
            return;
        }

        Games.Table.Tab_SkillEx table_skillex = Games.Table.TableManager.GetSkillExByID(skillexid, 0);
        if (table_skillex == null)
        {
            return;
        }

        Games.Table.Tab_SkillBase table_skillbase = Games.Table.TableManager.GetSkillBaseByID(table_skillex.SkillBaseId, 0);
        if (table_skillbase == null)
        {
            return;
        }

        m_nAutoSkillIndex = nAutoSkillIndex;
        m_bIsFaBaoSkill = bIsFabaoSkill;

        // An auto-skill slot needs no skill index because the ticks read the slot's skills;
        // otherwise a FaBao skill uses -1 and a normal skill its position in the player's list.
        if (m_nAutoSkillIndex >= 0
            && m_nAutoSkillIndex < 5)
        {
        }
        else if (!m_bIsFaBaoSkill)
        {
            m_SkillIndex = ObjManager.MainPlayer.GetSkillIndexById(skillexid);
        }
        else if (m_bIsFaBaoSkill)
        {
            m_SkillIndex = -1;
        }

        Games.Table.Tab_CoolDownTimeInfo table_cooldowntimeinfo = Games.Table.TableManager.GetCoolDownTimeInfoByID(table_skillex.CDTimeId, 0);
        if (table_cooldowntimeinfo == null)
        {
            return;
        }

        m_SkillCDTime = table_cooldowntimeinfo.CDTime / 1000f;

        // The public cooldown length comes from a fixed cooldown row rather than from the skill.
        Games.Table.Tab_CoolDownTimeInfo table_coolDowntimeinfo = Games.Table.TableManager.GetCoolDownTimeInfoByID(5, 0);
        if (table_coolDowntimeinfo == null)
        {
            return;
        }
        m_PublicCDTime = table_coolDowntimeinfo.CDTime / 1000f;

        m_CDState = CDState.ListenCD;

        m_CDSprite.fillAmount = 0f;
        m_CDSprite.gameObject.SetActive(true);

        m_CDLabel.text = string.Empty;
        m_CDLabel.gameObject.SetActive(true);

        m_BrightSprite.alpha = 0f;
        m_BrightSprite.gameObject.SetActive(true);

        m_ScaleSprite.spriteName = scalesprite;

        m_ScaleSprite.alpha = 0f;
        m_ScaleSprite.gameObject.SetActive(true);

        m_bInited = true;
    }

    void Update()
    {
        if (!m_bInited)
        {
            return;
        }

        Tick_CDListen();

        Tick_PlayCD();

        Tick_PlayBright();
    }

    /// <summary>
    /// Deactivates the widgets without changing the state or m_bInited, so ticks keep running; a
    /// later Init reactivates them.
    /// </summary>
    public void HideCDInfo()
    {
        m_CDSprite.gameObject.SetActive(false);

        m_CDLabel.gameObject.SetActive(false);

        m_BrightSprite.gameObject.SetActive(false);

        m_ScaleSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// For an auto-skill slot, the remaining time is the longest among its six skills, and the
    /// FaBao skill is read from CurFaBaoSkillCDTime. Skill cooldown is checked last so it wins:
    /// public 0.5 and skill 3.0 give SkillCD.
    /// </summary>
    private void Tick_CDListen()
    {
        if (m_CDState != CDState.ListenCD)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        float skillGCDTime = 0;

        if (m_nAutoSkillIndex >= 0
            && m_nAutoSkillIndex < 5)
        {
            float curCdTime = 0;
            int iFaBaoSkillExId = ObjManager.MainPlayer.GetFaBaoSkillExId();
            for (int itSkill = 0; itSkill < 6; ++itSkill)
            {
                int iCurSkillExId = (int)GameManager.PlayerDataPool.MainPlayerAutoSkillList[m_nAutoSkillIndex].SkillIdInfo[itSkill];
                if (iCurSkillExId > 0 &&
                    iCurSkillExId == iFaBaoSkillExId)
                {
                    if (CurFaBaoSkillCDTime - curCdTime > 0)
                    {
                        curCdTime = CurFaBaoSkillCDTime;
                    }
                }
                else
                {
                    int curSkillIndex = ObjManager.MainPlayer.GetSkillIndexById(iCurSkillExId);

                    // Ids whose index falls outside the skill list are skipped.
                    if (curSkillIndex >= 0 && 
                        curSkillIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
                    {
                        float tempSkillCDTime = ObjManager.MainPlayer.MainPlayerSkillList[curSkillIndex].CDTime / 1000f;
                        if (tempSkillCDTime - curCdTime > 0)
                        {
                            curCdTime = tempSkillCDTime;
                        }
                    }
                }
            }
            skillGCDTime = curCdTime;
        }
        else if (m_bIsFaBaoSkill)
        {
            skillGCDTime = CurFaBaoSkillCDTime;
        }
        else if (m_SkillIndex >= 0 && m_SkillIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
        {
            skillGCDTime = ObjManager.MainPlayer.MainPlayerSkillList[m_SkillIndex].CDTime / 1000f;
        }

        float publicGCDTime = GameManager.PlayerDataPool.SkillPublicCDTime;

        if (publicGCDTime > 0f)
        {
            m_CDState = CDState.PublicCD;
        }
        if (skillGCDTime > 0f)
        {
            m_CDState = CDState.SkillCD;
        }
    }

    /// <summary>
    /// The public cooldown is drawn first and hides the skill time, which is computed only once the
    /// public cooldown is over.
    /// </summary>
    private void Tick_PlayCD()
    {
        if (m_CDState != CDState.PublicCD && m_CDState != CDState.SkillCD)
        {
            return;
        }

        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        float skillGCDTime = 0;
        float publicGCDTime = GameManager.PlayerDataPool.SkillPublicCDTime;

        if (publicGCDTime <= 0f)
        {
            // In auto mode m_SkillCDTime becomes the full cooldown of the slot skill with the most
            // time left, so the fill is measured against that skill. A missing cooldown row
            // returns from the whole method and skips this frame's display.
            if (m_nAutoSkillIndex >= 0
                && m_nAutoSkillIndex < 5)
            {
                float curCdTime = 0;
                int iFaBaoSkillExId = ObjManager.MainPlayer.GetFaBaoSkillExId();
                for (int itSkill = 0; itSkill < 6; ++itSkill)
                {
                    int iCurSkillExId = (int)GameManager.PlayerDataPool.MainPlayerAutoSkillList[m_nAutoSkillIndex].SkillIdInfo[itSkill];
                    if (iCurSkillExId > 0 &&
                        iCurSkillExId == iFaBaoSkillExId)
                    {
                        if (CurFaBaoSkillCDTime - curCdTime > 0)
                        {
                            curCdTime = CurFaBaoSkillCDTime;

                            Games.Table.Tab_SkillEx table_skillex = Games.Table.TableManager.GetSkillExByID(iCurSkillExId, 0);
                            if (table_skillex != null)
                            {
                                Games.Table.Tab_CoolDownTimeInfo cooldown_table = Games.Table.TableManager.GetCoolDownTimeInfoByID(table_skillex.CDTimeId, 0);
                                if (cooldown_table == null)
                                {
                                    return;
                                }

                                m_SkillCDTime = cooldown_table.CDTime / 1000f;
                            }
                        }
                    }
                    else
                    {
                        int curSkillIndex = ObjManager.MainPlayer.GetSkillIndexById(iCurSkillExId);

                        if (curSkillIndex >= 0 && curSkillIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
                        {
                            float tempSkillCDTime = ObjManager.MainPlayer.MainPlayerSkillList[curSkillIndex].CDTime / 1000f;
                            if (tempSkillCDTime - curCdTime > 0)
                            {
                                curCdTime = tempSkillCDTime;
                                Games.Table.Tab_SkillEx table_skillex = Games.Table.TableManager.GetSkillExByID(iCurSkillExId, 0);
                                if (table_skillex != null)
                                {
                                    Games.Table.Tab_CoolDownTimeInfo cooldown_table = Games.Table.TableManager.GetCoolDownTimeInfoByID(table_skillex.CDTimeId, 0);
                                    if (cooldown_table == null)
                                    {
                                        return;
                                    }

                                    m_SkillCDTime = cooldown_table.CDTime / 1000f;
                                }
                            }
                        }
                    }
                }
                skillGCDTime = curCdTime;
            }
            else if (m_bIsFaBaoSkill)
            {
                skillGCDTime = CurFaBaoSkillCDTime;
            }
            else if (m_SkillIndex >= 0 && m_SkillIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
            {
                skillGCDTime = ObjManager.MainPlayer.MainPlayerSkillList[m_SkillIndex].CDTime / 1000f;
            }
        }

        if (publicGCDTime > 0f)
        {
            if (m_PublicCDTime > 0f)
            {
                // Public cooldown shows the fill only, with no number.
                m_CDSprite.fillAmount = publicGCDTime / m_PublicCDTime;

                m_CDLabel.text = string.Empty;
            }
        }
        else if (skillGCDTime > 0f)
        {
            if (m_SkillCDTime > 0f)
            {
                // Example: 2.4 s left of a 6 s cooldown gives fill 0.4 and label 3, since the
                // count rounds up.
                m_CDSprite.fillAmount = skillGCDTime / m_SkillCDTime;

                m_CDLabel.text = Mathf.CeilToInt(skillGCDTime).ToString();
            }
        }
        else
        {
            // The ending played depends on the state Tick_CDListen chose, not on which cooldown
            // was drawn last. A button that entered PublicCD ends without the flash even if a
            // skill cooldown followed.
            m_CDSprite.fillAmount = 0f;

            m_CDLabel.text = string.Empty;

            if (m_CDState == CDState.SkillCD)
            {
                m_BrightSprite.alpha = 0f;

                m_ScaleSprite.cachedTransform.localScale = m_ScaleStart * Vector3.one;

                m_ScaleSprite.alpha = m_ScaleAlphaStart;

                m_CDState = CDState.FadeIn;
            }
            else
            {
                PlayCDOver();
            }
        }
    }

    /// <summary>
    /// Steps a fixed amount per frame, not per second. Brightness rises by 0.1 from 0 and reaches 1
    /// after about 10 frames, while scale drops from 1.5 to about 1.25 and alpha from 0.8 to about
    /// 0.4. FadeOut then runs in the same call.
    /// </summary>
    private void Tick_PlayBright()
    {
        if (m_CDState != CDState.FadeIn && m_CDState != CDState.FadeOut)
        {
            return;
        }

        if (m_CDState == CDState.FadeIn)
        {
            m_BrightSprite.alpha += 0.1f;

            m_ScaleSprite.cachedTransform.localScale -= 0.025f * Vector3.one;

            m_ScaleSprite.alpha -= 0.04f;

            if (m_BrightSprite.alpha >= 1f)
            {
                m_BrightSprite.alpha = 1f;
                m_CDState = CDState.FadeOut;
            }
        }

        if (m_CDState == CDState.FadeOut)
        {
            m_BrightSprite.alpha -= 0.1f;

            m_ScaleSprite.cachedTransform.localScale -= 0.025f * Vector3.one;

            m_ScaleSprite.alpha -= 0.04f;

            // Ends when brightness reaches 0 or any scale axis reaches 1, both about 10 frames
            // after the switch.
            if (m_BrightSprite.alpha <= 0f || m_ScaleSprite.cachedTransform.localScale.x <= 1.0f || m_ScaleSprite.cachedTransform.localScale.y <= 1.0f || m_ScaleSprite.cachedTransform.localScale.z <= 1.0f)
            {
                PlayCDOver();
            }
        }
    }

    /// <summary>
    /// Clears the fill, label and both flash sprites and returns to ListenCD; the scale is set
    /// again when the next flash starts.
    /// </summary>
    private void PlayCDOver()
    {
        m_CDSprite.fillAmount = 0f;

        m_CDLabel.text = string.Empty;

        m_BrightSprite.alpha = 0f;

        m_ScaleSprite.alpha = 0f;

        m_CDState = CDState.ListenCD;
    }
}
