using System.Collections.Generic;
using Games.Item;

/// <summary>
/// The main player's mailbox, keyed by mail key. Windows listen on delMailUpdate to hear about
/// mails added or deleted.
/// </summary>
public class MailData
{
    /// <summary>Who a mail comes from, which picks the icon shown for it.</summary>
    public enum MailIcon
    {
        NONE = 0,       // system
        GUILD,
        FRIEND,
        UNKNOWN,        // a player who is not a friend
    }

    public enum MailUpdateType
    {
        ADD = 0,
        DEL,
    }

    public delegate void MailUpdateDelegate(MailUpdateType curUpdateType, ulong curKey);

    public static MailUpdateDelegate delMailUpdate;

    /// <summary>
    /// One mail: writer, text, time, read state and attachments (money, an item, a fellow).
    /// </summary>
    public class UserMail
    {
        public ulong m_WriterGuid = ulong.MaxValue;
        public string m_sWriterName = string.Empty;
        public string m_sContent = string.Empty;
        /// <summary>Time shown in the list.</summary>
        public string m_sWriteTime = string.Empty;
        /// <summary>Send time; newer mails sort first.</summary>
        public ulong m_nSortTime = 0;
        public MailIcon m_nIconType = MailIcon.NONE;
        public bool m_bRead = false;
        public ulong m_nSliver = 0;
        public ulong m_nGold = 0;
        public ulong m_nYuanbao = 0;
        public ulong m_nBindYB = 0;
        public Item m_Item = new Item();
        public Fellow m_Fellow = new Fellow();
    }

    private static Dictionary<ulong, UserMail> m_UserMailMap = new Dictionary<ulong, UserMail>();

    public static Dictionary<ulong, UserMail> UserMailMap
    {
        get { return m_UserMailMap; }
    }

    /// <summary>
    /// Forgets every mail, as on leaving the game or losing the connection; the server sends the
    /// mailbox again on the next login.
    /// </summary>
    public static void CleanMailData()
    {
        m_UserMailMap.Clear();
    }

    /// <summary>
    /// A mail from the server, new or changed (read, attachments taken); listeners hear of new ones.
    /// </summary>
    public static void HandlePacket(ProtobufPacket.GC_MAIL_UPDATE packet)
    {
        UserMail mail = new UserMail();
        mail.m_WriterGuid = packet.writerGuid;
        mail.m_sWriterName = packet.writerName;
        mail.m_sContent = packet.content;
        mail.m_sWriteTime = packet.writeTime;
        mail.m_nSortTime = packet.sortTime;
        mail.m_nIconType = (MailIcon)packet.iconType;
        mail.m_bRead = packet.read;
        mail.m_nSliver = packet.silver;
        mail.m_nGold = packet.gold;
        mail.m_nYuanbao = packet.yuanbao;
        mail.m_nBindYB = packet.bindYuanbao;
        if (null != packet.item)
        {
            ItemTool.BuildFromProtoItem(ref mail.m_Item, packet.item);
        }
        if (null != packet.fellow)
        {
            mail.m_Fellow.BuildFromProtoFellow(packet.fellow);
        }
        bool bNew = !m_UserMailMap.ContainsKey(packet.mailGuid);
        m_UserMailMap[packet.mailGuid] = mail;
        if (bNew && null != delMailUpdate)
        {
            delMailUpdate(MailUpdateType.ADD, packet.mailGuid);
        }
    }

    /// <summary>A mail the server deleted; listeners hear of it.</summary>
    public static void HandlePacket(ProtobufPacket.GC_MAIL_DELETE packet)
    {
        if (m_UserMailMap.Remove(packet.mailGuid) && null != delMailUpdate)
        {
            delMailUpdate(MailUpdateType.DEL, packet.mailGuid);
        }
    }
}
