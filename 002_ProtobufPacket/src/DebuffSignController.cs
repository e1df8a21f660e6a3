using UnityEngine;

/// <summary>
/// Marks on the main screen (UIInfo.DebuffSign) while an impact on the main player stops him from
/// moving or from using skills.
/// </summary>
public class DebuffSignController : UIControllerBase<DebuffSignController>
{
    public GameObject m_DisableMoveSign;
    public GameObject m_DisableSkillSign;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateDebuffSign();
    }

    public void UpdateDebuffSign()
    {
        bool bDisableMove = false;
        bool bDisableSkill = false;
        if (null != GameManager.PlayerDataPool)
        {
            foreach (var impact in GameManager.PlayerDataPool.ImpactInfoList)
            {
                bDisableMove |= impact.IsDisableMove;
                bDisableSkill |= impact.IsDisableSkill;
            }
        }
        m_DisableMoveSign.SetActive(bDisableMove);
        m_DisableSkillSign.SetActive(bDisableSkill);
    }
}
