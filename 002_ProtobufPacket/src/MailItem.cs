/*
 * Shows one inbox row for a mail and passes taps on to ReadMailLogic. UpdateInfo must run first,
 * because it stores the mail key and the parent that UpdateRead and OnSelectMail rely on. The row
 * keeps only the key and looks the mail up in MailData.UserMailMap again whenever it needs it.
 * Selecting a row swaps its normal and pressed objects and asks the server to mark an unread mail
 * as read.
 */
using UnityEngine;

public class MailItem : MonoBehaviour
{
    public GameObject m_Normal;
    public GameObject m_Pressed;
    public UISprite m_Icon;
    public UILabel m_sName;
    public UILabel m_Time;
    public GameObject m_Read;

    private ulong m_Key;
    private ReadMailLogic m_Parent;

    public ulong Key
    {
        get { return m_Key; }
    }

    /// <summary>
    /// The icon sprite is picked by icon type, and GUILD or any unlisted type gets an empty sprite
    /// name. The name label holds the writer name after a fixed prefix, and dictionary text 1079 is
    /// appended when the mail has any attachment.
    /// </summary>
    public void UpdateInfo(MailData.UserMail mail, ulong key, ReadMailLogic ins)
    {
        m_Time.text = mail.m_sWriteTime;

        m_Key = key;

        if (mail.m_nIconType == MailData.MailIcon.NONE)
        {
            m_Icon.spriteName = "03";
        }
        else if (mail.m_nIconType == MailData.MailIcon.GUILD)
        {
            m_Icon.spriteName = string.Empty;
        }
        else if (mail.m_nIconType == MailData.MailIcon.FRIEND)
        {
            m_Icon.spriteName = "04";
        }
        else if (mail.m_nIconType == MailData.MailIcon.UNKNOWN)
        {
            m_Icon.spriteName = "02";
        }
        else
        {
            m_Icon.spriteName = string.Empty;
        }

        m_Parent = ins;

        bool bAttachment = HasAttachment(mail);
        string strName = "[3f1904]" + mail.m_sWriterName;
        if(bAttachment == true)
        {
            strName += StrDictionary.GetDicByID(1079);
        }
        m_sName.text = strName;

        UpdateRead();
    }

    bool HasAttachment(MailData.UserMail data)
    {
        if (data.m_nSliver > 0 || data.m_nGold > 0 || data.m_nBindYB > 0 || data.m_nYuanbao > 0 || data.m_Item.IsValid() || data.m_Fellow.IsValid())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows m_Read while the stored mail is unread. A key that is no longer in the map leaves the
    /// marker as it was.
    /// </summary>
    public void UpdateRead()
    {
        if (MailData.UserMailMap.ContainsKey(m_Key))
        {
            m_Read.SetActive(!MailData.UserMailMap[m_Key].m_bRead);
        }
    }

    void Touch(bool bTouch)
    {
        if (bTouch)
        {
            m_Normal.SetActive(false);
            m_Pressed.SetActive(true);
        }
        else
        {
            m_Normal.SetActive(true);
            m_Pressed.SetActive(false);
        }
    }

    public void OnSelectMail()
    {
        Touch(true);
        if (m_Parent != null)
        {
            m_Parent.OnSelectMail(this);
        }

        // Only an unread mail that is still in the map sends a MOT_READ request. The m_bRead flag
        // is not changed here.
        if (MailData.UserMailMap.ContainsKey(m_Key) && !MailData.UserMailMap[m_Key].m_bRead)
        {
            CG_MAIL_OPERATION_PAK mail = new CG_MAIL_OPERATION_PAK();
            mail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_READ;
            mail.data.MailGuid = m_Key;
            mail.SendPacket();
        }
    }

    public void OnDisselectMail()
    {
        Touch(false);
    }
}
