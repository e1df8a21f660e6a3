/*
 * One friend or stranger entry in a list, shared by the present window and the bill-record window.
 * Its ItemType decides which window gets the click, and the entry's guid is passed with it. Friend
 * entries load a remote head picture, while stranger entries show only a name and the default
 * head.
 */
using UnityEngine;

public class PresentFriendItem : MonoBehaviour
{
    public UISprite m_DefaultHeadPic;
    public UITexture m_CustomHeadPic;
    public GameObject m_BGNormal;
    public GameObject m_BGHighLight;
    public UILabel m_NameLabel;
    public UILabel m_SignLabel;
    public UISprite m_ProfessionPic;

    /// <summary>
    /// Stays ulong.MaxValue until one of the Init methods runs.
    /// </summary>
    private ulong m_Guid = ulong.MaxValue;

    private ItemType m_ItemType = ItemType.Present;

    public enum ItemType
    {
        Present = 0,
        Bill = 1,
    }

    public ulong GetGuid()
    {
        return m_Guid;
    }

    public void InitFriend(Relation info, ItemType itemtype)
    {
        if (info == null)
        {
            return;
        }

        m_BGNormal.SetActive(true);
        m_BGHighLight.SetActive(false);

        m_DefaultHeadPic.gameObject.SetActive(true);
        m_CustomHeadPic.gameObject.SetActive(true);

        // When State is 0, the red channel of both head pictures is set to zero and green and blue
        // are kept. Other states leave the colours as they are.
        if (info.State == 0)
        {
            m_CustomHeadPic.color = new Color(0.0f, m_CustomHeadPic.color.g, m_CustomHeadPic.color.b);
            m_DefaultHeadPic.color = new Color(0.0f, m_DefaultHeadPic.color.g, m_DefaultHeadPic.color.b);
        }

        m_NameLabel.text = info.Name;
        m_SignLabel.text = info.PernalSign;

        m_ProfessionPic.gameObject.SetActive(true);
        // Only professions 0 to 4 set an icon; any other value leaves the sprite's previous name
        // shown.
        if (0 <= info.Profession && info.Profession < 5)
        {
            m_ProfessionPic.spriteName = Utils.GetProfessionIconName(info.Profession);
        }

        m_Guid = info.Guid;
        m_ItemType = itemtype;

        // The downloader singleton is created on first use, before the head picture is requested.
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }
        AsyncImageDownload.Instance.LoadQcloudImage(info.PersonalLHPUrl, m_DefaultHeadPic, m_CustomHeadPic,
            AsyncImageDownload.LoadImageStyle.LITTLE, true);
    }

    /// <summary>
    /// A stranger has no sign, no profession and no custom head, so those parts are cleared or
    /// hidden.
    /// </summary>
    public void InitStranger(ulong guid, string name, ItemType itemtype)
    {
        m_BGNormal.SetActive(true);
        m_BGHighLight.SetActive(false);

        m_DefaultHeadPic.gameObject.SetActive(true);
        m_CustomHeadPic.gameObject.SetActive(false);

        m_NameLabel.text = name;
        m_SignLabel.text = string.Empty;

        m_ProfessionPic.gameObject.SetActive(false);

        m_Guid = guid;
        m_ItemType = itemtype;
    }

    public void OnItemClick()
    {
        // The click goes to whichever window matches the item type, and nothing happens if that
        // window does not exist.
        if (m_ItemType == ItemType.Present)
        {
            if (PresentFriendWindow.Instance() != null)
            {
                PresentFriendWindow.Instance().HandlePresentFriendItemClick(GetGuid());
            }
        }
        else if (m_ItemType == ItemType.Bill)
        {
            if (BillRecordWindow.Instance() != null)
            {
                BillRecordWindow.Instance().HandleBillFriendItemClick(GetGuid());
            }
        }
    }

    public void SetItemChoose(bool choose)
    {
        m_BGNormal.SetActive(!choose);
        m_BGHighLight.SetActive(choose);
    }
}
