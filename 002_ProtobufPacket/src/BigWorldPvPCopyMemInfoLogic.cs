/*
 * Shows the members of both sides in a copy scene, plus a wait countdown, using the static
 * m_retInfo message. ShowWindows either opens the window and fills it once the open succeeds, or
 * refreshes the already open instance directly. UpdateInfo clears every slot and turns on as many
 * self and enemy slots as selfNum and enemyNum allow. It then splits the member lists by comparing
 * each member's MemSwordGuid with the main player's SwordTeamGuid. FixedUpdate recomputes the
 * countdown text every physics step from the time stamp that UpdateInfo records.
 */
using UnityEngine;
using ProtobufPacket;

public class BigWorldPvPCopyMemInfoLogic : UIControllerBase<BigWorldPvPCopyMemInfoLogic>
{
    /// <summary>
    /// Static so it can be set before the window exists; UpdateInfo reads it and does nothing while
    /// it is null.
    /// </summary>
    public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE m_retInfo = null;

    public GameObject[] m_SelfInfoGameObj;
    public UISprite[] m_SelfProSpri;
    public UILabel[] m_SelfLevLabel;
    public UISprite[] m_SelfFlagSpr;
    public UILabel[] m_SelfNameLabel;

    public GameObject[] m_EnemyInfoGameObj;
    public UISprite[] m_EnemyProSpri;
    public UILabel[] m_EnemyLevLabel;
    public UISprite[] m_EnemyFlagSpr;
    public UILabel[] m_EnemyNameLabel;

    public UILabel m_TimeInfo;

    /// <summary>
    /// Holds Time.time from the last UpdateInfo; while it stays 0 the countdown shows nothing.
    /// </summary>
    private float m_fUpdateTime = 0.0f;
    void OnEnable() {
    }

    void Awake() {
        SetInstance(this);
    }

    public static void ShowWindows() {
        if (BigWorldPvPCopyMemInfoLogic.Instance() == null) {
            // With no instance yet, filling waits for OnOpenSuccess, which runs UpdateInfo only
            // when the open succeeds and the instance is set.
            UIManager.ShowUI(UIInfo.BWPvPCopyMemInfoRoot, OnOpenSuccess,null);
            return;
        }

        Instance().UpdateInfo();
    }

    static void OnOpenSuccess(bool bSuccess, object param)
    {
        if (bSuccess && Instance() != null)
        {
            Instance().UpdateInfo();
        }
    }

    void CleanUp() {
        for (int iloop = 0; iloop < m_SelfInfoGameObj.Length; iloop++)
        {
            m_SelfInfoGameObj[iloop].SetActive(false);
        }

        for (int iloop = 0; iloop < m_EnemyInfoGameObj.Length; iloop++)
        {
            m_EnemyInfoGameObj[iloop].SetActive(false);
        }

        m_TimeInfo.text = string.Empty;
    }

    void UpdateTimeInfo() {
        m_TimeInfo.text = string.Empty;
        // The text is cleared first, so it stays empty when readTime is positive or when no wait
        // time remains.
        if (m_fUpdateTime > 0.0f && m_retInfo != null) {
            if (m_retInfo.readTime > 0) {
            }
            else if (m_retInfo.waitTime > 0) {
                // Remaining seconds are waitTime minus the time since UpdateInfo, cast to int:
                // waitTime 30 with 12.4 s elapsed gives 17. Once the value is negative, the label
                // stays empty.
                int nTimeCount = (int)(m_retInfo.waitTime - (Time.time - m_fUpdateTime));
                if (nTimeCount >= 0) {
                    m_TimeInfo.text = StrDictionary.GetClientDictionaryString("#{7370}", nTimeCount);
                }
            }
        }
    }

    void FixedUpdate() {
        UpdateTimeInfo();
    }

    public void CloseWindown() {
        UIManager.CloseUI(UIInfo.BWPvPCopyMemInfoRoot);
    }

    public void UpdateInfo() {
        CleanUp();

        if (m_retInfo == null) {
            return;
        }

        if (ObjManager.MainPlayer == null) {
            return;
        }

        // Stamped before the first countdown draw, so the countdown starts from the full waitTime.
        m_fUpdateTime = Time.time;
        UpdateTimeInfo();

        // Slots beyond selfNum, or beyond the shortest of the five self arrays, stay hidden. Shown
        // slots start blank and are filled by the member loop below.
        for (int iloop = 0; iloop < m_SelfInfoGameObj.Length && iloop < m_retInfo.selfNum && iloop < m_SelfProSpri.Length && iloop < m_SelfLevLabel.Length && iloop < m_SelfFlagSpr.Length && iloop < m_SelfNameLabel.Length; iloop++)
        {
            m_SelfInfoGameObj[iloop].SetActive(true);
            m_SelfProSpri[iloop].spriteName = string.Empty;
            m_SelfFlagSpr[iloop].spriteName = string.Empty;
            m_SelfLevLabel[iloop].text = string.Empty;
            m_SelfNameLabel[iloop].text = string.Empty;
        }

        for (int iloop = 0; iloop < m_EnemyInfoGameObj.Length && iloop < m_retInfo.enemyNum && iloop < m_EnemyProSpri.Length && iloop < m_EnemyLevLabel.Length && iloop < m_EnemyFlagSpr.Length && iloop < m_EnemyNameLabel.Length; iloop++)
        {
            m_EnemyInfoGameObj[iloop].SetActive(true);
            m_EnemyProSpri[iloop].spriteName = string.Empty;
            m_EnemyFlagSpr[iloop].spriteName = string.Empty;
            m_EnemyLevLabel[iloop].text = string.Empty;
            m_EnemyNameLabel[iloop].text = string.Empty;
        }

        int nSelfIndex = 0;
        int nEnemyIndex = 0;
        // Walks the parallel member lists only up to the shortest of the four, so a member needs
        // entries in all four to be shown.
        for (int iloop = 0; iloop < m_retInfo.MemPro.Count && iloop < m_retInfo.MemLev.Count && iloop < m_retInfo.MemName.Count && iloop < m_retInfo.MemSwordGuid.Count; iloop++) {
            // The slot-range checks share this condition, so a same-team member found after the
            // self slots are full goes to the else branch and takes an enemy slot.
            if (ObjManager.MainPlayer.SwordTeamGuid == m_retInfo.MemSwordGuid[iloop] && nSelfIndex >= 0 && nSelfIndex < m_SelfProSpri.Length && nSelfIndex < m_SelfLevLabel.Length && nSelfIndex < m_SelfFlagSpr.Length && nSelfIndex < m_SelfNameLabel.Length) {
                m_SelfProSpri[nSelfIndex].spriteName = Utils.GetProfessionIconName(m_retInfo.MemPro[iloop]);
                m_SelfFlagSpr[nSelfIndex].spriteName = "JingJi06";

                int nsanshi = 0;
                int nlev = 0;
                // CalcSamsara splits MemLev into nsanshi and nlev. Only nlev is displayed, and
                // nsanshi > 0 picks the "#{897}" string over "#{1506}".
                Utils.CalcSamsara(m_retInfo.MemLev[iloop], ref nsanshi, ref nlev);
                if (nsanshi > 0) {
                    m_SelfLevLabel[nSelfIndex].text = StrDictionary.GetClientDictionaryString("#{897}", nlev);
                }
                else {
                    m_SelfLevLabel[nSelfIndex].text = StrDictionary.GetClientDictionaryString("#{1506}", nlev);
                }
                m_SelfNameLabel[nSelfIndex].text = m_retInfo.MemName[iloop];

                nSelfIndex++;
            }
            else if (nEnemyIndex >= 0 && nEnemyIndex < m_EnemyProSpri.Length && nEnemyIndex < m_EnemyLevLabel.Length && nEnemyIndex < m_EnemyFlagSpr.Length && nEnemyIndex < m_EnemyNameLabel.Length)
            {
                m_EnemyProSpri[nEnemyIndex].spriteName = Utils.GetProfessionIconName(m_retInfo.MemPro[iloop]);
                m_EnemyFlagSpr[nEnemyIndex].spriteName = "JingJi06";

                int nsanshi = 0;
                int nlev = 0;
                Utils.CalcSamsara(m_retInfo.MemLev[iloop], ref nsanshi, ref nlev);
                if (nsanshi > 0)
                {
                    m_EnemyLevLabel[nEnemyIndex].text = StrDictionary.GetClientDictionaryString("#{897}", nlev);
                }
                else
                {
                    m_EnemyLevLabel[nEnemyIndex].text = StrDictionary.GetClientDictionaryString("#{1506}", nlev);
                }
                m_EnemyNameLabel[nEnemyIndex].text = m_retInfo.MemName[iloop];

                nEnemyIndex++;
            }
        }
    }
    
}
