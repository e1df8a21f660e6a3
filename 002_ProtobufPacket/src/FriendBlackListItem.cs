/*
 * Shows one black-listed relation as a row with head picture, name and level; a click lights this
 * row's highlight, turns off the highlight of every sibling row that has this component, and
 * reports the relation to the owning page.
 */
using UnityEngine;

/// <summary>
/// One row of the black list in the personal space; a click makes it the row the page acts on.
/// </summary>
public class FriendBlackListItem : MonoBehaviour
{
    public UISprite m_HeadSprite;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public GameObject m_Highlight;

    private Relation m_Info = null;
    private PersonalSpace m_Owner = null;

    public void Init(Relation info, PersonalSpace owner)
    {
        m_Info = info;
        m_Owner = owner;
        m_Highlight.SetActive(false);
        // A null relation leaves the row blank and unclickable, because OnClick returns while
        // m_Info is null.
        if (null == info)
        {
            return;
        }
        m_HeadSprite.spriteName = Games.Chat.ChatTool.GetChatHeadPic(info.Profession, info.FriendSex);
        m_NameLabel.text = info.Name;
        m_LevelLabel.text = info.Level.ToString();
    }

    public void OnClick()
    {
        if (null == m_Info || null == m_Owner)
        {
            return;
        }
        foreach (Transform sibling in transform.parent)
        {
            FriendBlackListItem item = sibling.GetComponent<FriendBlackListItem>();
            if (null != item)
            {
                item.m_Highlight.SetActive(item == this);
            }
        }
        m_Owner.OnBlackListItemBeSelected(m_Info);
    }
}
