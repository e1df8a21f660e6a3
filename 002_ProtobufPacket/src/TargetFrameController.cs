/*
 * Draws the main player's selected target into the frame. UpdateTarget copies the name, level and
 * HP/MP ratios; with no selection it calls CancelTarget instead, which hides the root and clears
 * every impact icon through UpdateTargetImpact(null). The static instance is set in Awake and
 * cleared in OnDestroy.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// Frame of the main player's selected target on the game screen (UIInfo.TargetFrame): name,
/// level, HP and MP bars, and the target's impact icons as the server sends them.
/// </summary>
public class TargetFrameController : MonoBehaviour
{
    private static TargetFrameController m_Instance = null;
    /// <summary>
    /// Null before Awake and after OnDestroy, so callers must check it first.
    /// </summary>
    public static TargetFrameController Instance()
    {
        return m_Instance;
    }

    public GameObject m_TargetRoot;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UISlider m_HPSlider;
    public UILabel m_HPLabel;
    public UISlider m_MPSlider;
    public UISprite[] m_ImpactIcons;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        UpdateTarget();
    }

    public void UpdateTarget()
    {
        Obj_Char target = null != ObjManager.MainPlayer ? ObjManager.MainPlayer.SelectTarget : null;
        if (null == target)
        {
            CancelTarget();
            return;
        }
        m_TargetRoot.SetActive(true);
        m_NameLabel.text = target.RoleName;
        m_LevelLabel.text = Utils.GetLevelName(target.Level);
        // A MaxHP of 0 gives an empty bar instead of dividing by zero; HP 30 of MaxHP 120 gives
        // 0.25.
        m_HPSlider.value = target.MaxHP > 0 ? (float)target.HP / target.MaxHP : 0f;
        m_HPLabel.text = target.HP + "/" + target.MaxHP;
        if (null != m_MPSlider)
        {
            m_MPSlider.value = target.MaxMP > 0 ? (float)target.MP / target.MaxMP : 0f;
        }
    }

    /// <summary>
    /// Shows the impacts listed in the packet when it says to show them; otherwise none.
    /// </summary>
    public void UpdateTargetImpact(ProtobufPacket.GC_SYNSELTRAGET_ATTR packet)
    {
        int nIcon = 0;
        if (null != packet && packet.IsshowImp)
        {
            // Impacts with no table row or no icon take no slot, so icons stay packed from slot 0.
            // With three slots, if the first id has no icon, the next three shown ids fill slots 0
            // to 2. The loop stops once every slot is used.
            for (int i = 0; i < packet.impId.Count && nIcon < m_ImpactIcons.Length; i++)
            {
                Tab_Impact tabImpact = TableManager.GetImpactByID(packet.impId[i], 0);
                if (null == tabImpact || string.IsNullOrEmpty(tabImpact.ImpactIcon))
                {
                    continue;
                }
                m_ImpactIcons[nIcon].spriteName = tabImpact.ImpactIcon;
                m_ImpactIcons[nIcon].gameObject.SetActive(true);
                nIcon++;
            }
        }
        // Hides every slot left unused; with a null packet, or one that hides impacts, nIcon stays
        // 0 and all slots are hidden.
        for (int i = nIcon; i < m_ImpactIcons.Length; i++)
        {
            m_ImpactIcons[i].gameObject.SetActive(false);
        }
    }

    public void CancelTarget()
    {
        m_TargetRoot.SetActive(false);
        UpdateTargetImpact(null);
    }
}
