/*
 * Holds the widgets and data of one attachment slot in a mail view. ReadMailLogic fills these
 * fields, and reads m_AType to decide which tooltip a click opens.
 */
using UnityEngine;
using Games.Item;

public class MailAttachment : MonoBehaviour
{
    public UISprite m_Icon;
    public UISprite m_Qunlity;
    public UISprite m_Disable;
    public UISprite m_Lock;
    public UILabel m_Count;
    public UILabel m_sName;

    public int m_nId;
    public ulong m_nCount;

    public AttachmentType m_AType;
    public Item m_AItem = new Item();
    public Fellow m_AFellow = new Fellow();

    public enum AttachmentType
    {
        ATTACHMENT_NONE    = 0,
        ATTACHMENT_MONEY   = 1,
        ATTACHMENT_ITEM    = 2,
        ATTACHMENT_FELLOW  = 3,
    }
}
