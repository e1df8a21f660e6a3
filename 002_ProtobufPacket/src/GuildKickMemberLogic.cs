using UnityEngine;

/// <summary>
/// Confirmation panel of the guild member page before a member is put out: the member's name and
/// level.
/// </summary>
public class GuildKickMemberLogic : MonoBehaviour
{
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;

    private ulong m_MemberGuid = ulong.MaxValue;

    public ulong MemberGuid
    {
        get { return m_MemberGuid; }
    }

    public void Init(ulong memberGuid)
    {
        m_MemberGuid = memberGuid;
        GuildMember member;
        if (GameManager.PlayerDataPool.GuildInfo.GuildMemberList.TryGetValue(memberGuid, out member) && null != member)
        {
            m_NameLabel.text = member.MemberName;
            m_LevelLabel.text = member.Level.ToString();
        }
        else
        {
            m_NameLabel.text = string.Empty;
            m_LevelLabel.text = string.Empty;
        }
    }

    public void OnClickCancel()
    {
        m_MemberGuid = ulong.MaxValue;
        gameObject.SetActive(false);
    }
}
