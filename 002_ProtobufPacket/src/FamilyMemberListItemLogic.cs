/*
 * Fills one entry of a member list owned by a FamilyUnionLogic with name, VIP badge, profession,
 * level and a default head picture, and sends clicks back to that owner. When the member is in the
 * player's friend list, it also asks the image downloader to load that friend's small custom
 * avatar, passing both the default sprite and the texture. Clicks do nothing until Init has set
 * the owner.
 */
using UnityEngine;

public class FamilyMemberListItemLogic : MonoBehaviour
{
    public UISprite m_DeafaultHeadInfo = null;
    public UITexture m_CustomavatarTex = null;
    public UISprite m_ItemBackGroundSp = null;
    public UILabel m_NameLabel = null;
    public UILabel m_Profession = null;
    public UILabel m_PlayerLevel = null;
    public UISprite m_Vipsp = null;
    FamilyUnionLogic m_FamilyUnionLogic = null;

    FamilyMember m_member = null;

    public void Init(FamilyMember member, FamilyUnionLogic familyUnionLogic)
    {
        // A null member returns early and keeps the previous member, owner and labels.
        if (null == member)
            return;
        m_member = member;
        m_FamilyUnionLogic = familyUnionLogic;
        m_NameLabel.text = member.MemberName;
        m_Vipsp.spriteName = Games.GlobeDefine.VipHelper.GetIconString(member.VIP, false);
        // A VIP level of 0 or less hides the badge. Nothing here shows it again, so a reused entry
        // keeps it hidden.
        if (member.VIP <= 0)
        {
            m_Vipsp.gameObject.SetActive(false);
        }
        
        // A profession outside 0 to 4 leaves the profession label unchanged.
        if (member.Profession >= 0 && member.Profession < 5)
        {
            m_Profession.text = Utils.GetProfessionName(member.Profession);
        }
        m_PlayerLevel.text = Utils.GetLevelName(member.Level);
        m_DeafaultHeadInfo.spriteName = Games.Chat.ChatTool.GetChatHeadPic(member.Profession, member.Sex);
        // The custom avatar is loaded only for members found in the friend list, using that
        // friend's stored avatar URL.
        Relation d = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(member.Guid);
        if (d != null)
        {
            loadLittleHeadImage(d.PersonalLHPUrl);
        }
    }

    public void loadLittleHeadImage(string imageUrl)
    {
        // The downloader singleton is created on first use if it does not exist yet.
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }

        AsyncImageDownload.Instance.LoadQcloudImage(imageUrl, m_DeafaultHeadInfo, m_CustomavatarTex,
            AsyncImageDownload.LoadImageStyle.LITTLE, true);
    }

    // 点击事件
    public void OnMenuClick()
    {
        if (null == m_FamilyUnionLogic)
        {
            return;
        }
        m_FamilyUnionLogic.OnMenuClick(m_member);
    }
}
