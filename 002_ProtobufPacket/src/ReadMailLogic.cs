/*
 * Drives the inbox page. It builds an ordered key list from MailData.UserMailMap, spawns one
 * MailItem row per key, shows the selected mail's text and attachment slots, and sends
 * CG_MAIL_OPERATION_PAK requests to read, delete and extract attachments. The static key list is
 * rebuilt whole on enable and then patched by MailData.delMailUpdate events, while Update defers
 * rebuilding the rows with a short timer. Rows call back into OnSelectMail, which sets the
 * selection and fills the detail panel. The delete and extract buttons tell a quick tap (one mail)
 * from a long hold (all mails) by timing the press against the release.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Games.Table;

/// <summary>
/// Pairs a mail's sort time with its key so the keys can be ordered by time.
/// </summary>
public struct MailSortData
{
    public ulong time;
    public ulong key;

    public MailSortData(ulong a, ulong b)
    {
        time = a;
        key = b;
    }
}

public class MailSortMethod : IComparer<MailSortData>
{
    /// <summary>
    /// Sorts by time, newest first: with a.time 9 and b.time 5 it returns -1, so 9 comes first.
    /// Equal times return 0 and get no fixed order between them.
    /// </summary>
    public int Compare(MailSortData a, MailSortData b)
    {
        if (a.time > b.time)
        {
            return (-1);
        }
        else if (a.time < b.time)
        {
            return 1;
        }
        return 0;
    }
}

public class ReadMailLogic : MonoBehaviour 
{
    /// <summary>
    /// Negative ids that mark a slot as money in MailAttachment.m_nId. AddMoneyInfo uses them to
    /// choose the slot's name and icon.
    /// </summary>
    public enum MONEY_ITEMID
    {
        SILVER = -1,
        GOLD = -2,
        YUANBAO = -3,
        BINDYB = -4,
    }

    /// <summary>
    /// Hold threshold in seconds, compared with the time elapsed since a delete or extract press.
    /// </summary>
    const float m_fShortTouch = 0.7f;

    public UIGrid m_MailGrid;
    public UIScrollView m_MailScroll;
    public UIScrollView m_ContentScroll;
    public MailItem m_StandardMailItem;
    public GameObject m_Report;
    public UILabel m_MailWriter;
    public UILabel m_MailContent;
    public MailAttachment[] m_MailAttachments;
    public UILabel m_MailCount;

    /// <summary>
    /// The current row. It is null after enable and is cleared at the start of each list rebuild.
    /// </summary>
    MailItem m_SelectedMail;

    /// <summary>
    /// Time.time of the pending press, or -1 when none is pending. Update and the release handlers
    /// both read these and reset them to -1 once one of them has acted.
    /// </summary>
    float m_fLastTouchDelete;
    float m_fLastTouchExtract;

    /// <summary>
    /// Countdown in seconds; a positive value means a row rebuild is pending.
    /// </summary>
    float m_UpdateTimer;
    /// <summary>
    /// When true, the next UpdateMailList scrolls the list back to its start. It is set on enable
    /// and on every add or delete.
    /// </summary>
    bool m_bReposition;

    static private ReadMailLogic m_Instance = null;
    /// <summary>
    /// Static, so the order lives outside any one instance. After UpdateMailData it holds unread
    /// mails newest first, then read mails newest first; ADD events put new keys in front.
    /// </summary>
    static private List<ulong> m_SortedMails = new List<ulong>();

    static public ReadMailLogic Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnDisable()
    {
        MailData.delMailUpdate -= UpdateFromPacket;
    }

    void OnEnable()
    {
        // Clears touch and selection state before building the list and subscribing, so a press or
        // selection left over from the last time the page was open has no effect.
        m_fLastTouchDelete = -1f;
        m_fLastTouchExtract = -1f;
        m_SelectedMail = null;
        m_bReposition = true;
        BeginUpdateMails();
        MailData.delMailUpdate += UpdateFromPacket;
    }

    /// <summary>
    /// ADD puts the key at the front whatever its read state or time, and DEL removes it. Any event
    /// restarts the 0.5 s timer, so events at t=0 and t=0.3 collapse into one rebuild at about
    /// t=0.8.
    /// </summary>
    void UpdateFromPacket(MailData.MailUpdateType curUpdateType, ulong curKey)
    {
        switch (curUpdateType)
        {
            case MailData.MailUpdateType.ADD:
                m_SortedMails.Insert(0, curKey);
                m_bReposition = true;
                break;
            case MailData.MailUpdateType.DEL:
                m_SortedMails.Remove(curKey);
                m_bReposition = true;
                if (m_SortedMails.Count == 0)
                {
                    m_Report.SetActive(false);
                }
                break;
            default:
                break;
        }
        m_UpdateTimer = 0.5f;
    }

    void Update()
    {
        if (m_UpdateTimer > 0)
        {
            m_UpdateTimer -= Time.deltaTime;
            if (m_UpdateTimer <= 0)
            {
                UpdateMailList();
            }
        }

        // Hold case: a press at Time.time 10.0 still held at 10.71 gives 0.71 > 0.7, so DeleteAll
        // runs and the mark is reset, and the later release does nothing.
        if (m_fLastTouchDelete > 0f && Time.time - m_fLastTouchDelete > m_fShortTouch)
        {
            DeleteAll();
            m_fLastTouchDelete = -1f;
        }

        if (m_fLastTouchExtract > 0f && Time.time - m_fLastTouchExtract > m_fShortTouch)
        {
            ExtractAllAttachment();
            m_fLastTouchExtract = -1f;
        }
    }

    /// <summary>
    /// Hides every attachment slot and blanks the writer and content labels. The report button is
    /// left as it is.
    /// </summary>
    void ClearMailShow()
    {
        for (int i = 0; i < m_MailAttachments.Length; ++i)
        {
            m_MailAttachments[i].gameObject.SetActive(false);
        }

        m_MailWriter.text = string.Empty;
        m_MailContent.text = string.Empty;
    }

    /// <summary>
    /// Tapping the selected row again leaves the panel unchanged. Switching rows restores the old
    /// row's look and clears the panel before the new mail is shown.
    /// </summary>
    public void OnSelectMail(MailItem item)
    {
        if (m_SelectedMail != null)
        {
            if (item.Key == m_SelectedMail.Key)
            {
                return;
            }
            else
            {
                m_SelectedMail.OnDisselectMail();
                ClearMailShow();
            }
        }

        m_SelectedMail = item;

        SetSelectedRead();

        UpdateMailDetail(m_SelectedMail.Key);
    }

    /// <summary>
    /// A key missing from the map changes nothing. Slots are packed in a fixed order (silver, gold,
    /// yuanbao, bound yuanbao, item, fellow), so a mail with gold and an item fills slot 0 with
    /// gold and slot 1 with the item. Later slots stay hidden from ClearMailShow, and entries past
    /// the array end are dropped by the bounds checks in the Add methods.
    /// </summary>
    void UpdateMailDetail(ulong key)
    {
        if (MailData.UserMailMap.ContainsKey(key))
        {
            m_ContentScroll.DisableSpring();
            m_ContentScroll.ResetPosition();

            MailData.UserMail mail = MailData.UserMailMap[key];
            m_MailWriter.text = mail.m_sWriterName;
            m_MailContent.text = StrDictionary.GetClientString_WithNameSex(mail.m_sContent);

            int nAttachmentIndex = 0;

            if (mail.m_nSliver > 0)
            {
                AddMoneyInfo(nAttachmentIndex++, (int)MONEY_ITEMID.SILVER, mail.m_nSliver);
            }
            if (mail.m_nGold > 0)
            {
                AddMoneyInfo(nAttachmentIndex++, (int)MONEY_ITEMID.GOLD, mail.m_nGold);
            }
            if (mail.m_nYuanbao > 0)
            {
                AddMoneyInfo(nAttachmentIndex++, (int)MONEY_ITEMID.YUANBAO, mail.m_nYuanbao);
            }
            if (mail.m_nBindYB > 0)
            {
                AddMoneyInfo(nAttachmentIndex++, (int)MONEY_ITEMID.BINDYB, mail.m_nBindYB);
            }
            if (mail.m_Item.IsValid())
            {
                AddItemInfo(nAttachmentIndex++, mail.m_Item);
            }
            if (mail.m_Fellow.IsValid())
            {
                AddFellowInfo(nAttachmentIndex++, mail.m_Fellow);
            }

            // The report button is shown only for FRIEND and UNKNOWN mails, the same types that
            // OnReply accepts.
            if (mail.m_nIconType == MailData.MailIcon.FRIEND || mail.m_nIconType == MailData.MailIcon.UNKNOWN)
            {
                m_Report.SetActive(true);
            }
            else
            {
                m_Report.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Marks a slot as money and clears its lock, disable and quality sprites. The amount is
    /// printed as a plain number. An id that matches no MONEY_ITEMID leaves the name and icon from
    /// the slot's earlier use.
    /// </summary>
    void AddMoneyInfo(int index, int id, ulong Count)
    {
        if (index < 0 || index >= m_MailAttachments.Length)
        {
            return;
        }

        m_MailAttachments[index].m_AType = MailAttachment.AttachmentType.ATTACHMENT_MONEY;
        m_MailAttachments[index].gameObject.SetActive(true);
        m_MailAttachments[index].m_Count.text = Count.ToString();
        m_MailAttachments[index].m_nId = id;
        m_MailAttachments[index].m_nCount = Count;
        m_MailAttachments[index].m_Lock.gameObject.SetActive(false);
        m_MailAttachments[index].m_Disable.gameObject.SetActive(false);
        m_MailAttachments[index].m_Qunlity.spriteName = string.Empty;
        if (id == (int)MONEY_ITEMID.SILVER)
        {
            m_MailAttachments[index].m_sName.text = StrDictionary.GetDicByID(262);
            Item.SetIcon(m_MailAttachments[index].m_Icon, "Icon", "yinbi");
        }
        else if (id == (int)MONEY_ITEMID.GOLD)
        {
            m_MailAttachments[index].m_sName.text = StrDictionary.GetDicByID(261);
            Item.SetIcon(m_MailAttachments[index].m_Icon, "Icon", "jinbi");
        }
        else if (id == (int)MONEY_ITEMID.YUANBAO)
        {
            m_MailAttachments[index].m_sName.text = StrDictionary.GetDicByID(1055);
            Item.SetIcon(m_MailAttachments[index].m_Icon, "Icon", "yuanbao");
        }
        else if (id == (int)MONEY_ITEMID.BINDYB)
        {
            m_MailAttachments[index].m_sName.text = StrDictionary.GetDicByID(1056);
            Item.SetIcon(m_MailAttachments[index].m_Icon, "Icon", "bangyuanbao");
        }
    }

    /// <summary>
    /// Keeps the item reference for the tooltip in OnClickAttachment. The name and icon are set
    /// only when the common item table has a row for the item's DataID.
    /// </summary>
    void AddItemInfo(int index, Item item)
    {
        if (index < 0 || index >= m_MailAttachments.Length)
        {
            return;
        }

        m_MailAttachments[index].m_AType = MailAttachment.AttachmentType.ATTACHMENT_ITEM;
        m_MailAttachments[index].gameObject.SetActive(true);
        m_MailAttachments[index].m_Count.text = item.StackCount.ToString();
        m_MailAttachments[index].m_AItem = item;
        m_MailAttachments[index].m_Lock.gameObject.SetActive(false);
        m_MailAttachments[index].m_Disable.gameObject.SetActive(false);
        m_MailAttachments[index].m_Qunlity.spriteName = item.GetColorStr();

        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(item.DataID, 0);
        if (tabItem != null)
        {
            m_MailAttachments[index].m_sName.text = tabItem.Name;
            Item.SetIcon(m_MailAttachments[index].m_Icon, tabItem.Atlas, tabItem.Icon);
        }
    }

    /// <summary>
    /// Fellow slots show no count. The name and icon come from the fellow attribute table and are
    /// left unchanged when no row is found.
    /// </summary>
    void AddFellowInfo(int index, Fellow fellow)
    {
        if (index < 0 || index >= m_MailAttachments.Length)
        {
            return;
        }

        m_MailAttachments[index].m_AType = MailAttachment.AttachmentType.ATTACHMENT_FELLOW;
        m_MailAttachments[index].gameObject.SetActive(true);
        m_MailAttachments[index].m_Count.text = string.Empty;
        m_MailAttachments[index].m_AFellow = fellow;
        m_MailAttachments[index].m_Lock.gameObject.SetActive(false);
        m_MailAttachments[index].m_Disable.gameObject.SetActive(false);
        m_MailAttachments[index].m_Qunlity.spriteName = string.Empty;

        Tab_FellowAttr tab = TableManager.GetFellowAttrByID(fellow.DataId, 0);
        if (tab != null)
        {
            m_MailAttachments[index].m_sName.text = tab.Name;
            Fellow.SetIcon(m_MailAttachments[index].m_Icon, tab.Atlas, tab.Icon);
        }
    }

    /// <summary>
    /// The slot index is parsed from the clicked object's name, so attachment objects must be named
    /// "0", "1" and so on, in array order. Equipment opens the equipment tooltip, other items the
    /// item tooltip, fellows the pet tips; money slots open nothing.
    /// </summary>
    public void OnClickAttachment(GameObject obj)
    {
        int nIndex = -1;
        if (int.TryParse(obj.name, out nIndex) == false)
        {
            return;
        }

        if (nIndex < 0 || nIndex >= m_MailAttachments.Length)
        {
            return;
        }
        if (m_MailAttachments[nIndex].m_AType == MailAttachment.AttachmentType.ATTACHMENT_ITEM)
        {
            if (m_MailAttachments[nIndex].m_AItem != null && m_MailAttachments[nIndex].m_AItem.IsValid())
            {
                if (m_MailAttachments[nIndex].m_AItem.IsEquipMent())
                {
                    EquipTipsController.ShowEquipTooltip(m_MailAttachments[nIndex].m_AItem, EquipTipsController.ShowType.Info, null);
                }
                else
                {
                    ItemTipsController.ShowItemTooltip(m_MailAttachments[nIndex].m_AItem, ItemTipsController.ShowType.Info);
                }
            }
        }
        else if (m_MailAttachments[nIndex].m_AType == MailAttachment.AttachmentType.ATTACHMENT_FELLOW)
        {
            if (m_MailAttachments[nIndex].m_AFellow != null && m_MailAttachments[nIndex].m_AFellow.IsValid())
            {
                PetTipsController.ShowFellowTips(m_MailAttachments[nIndex].m_AFellow, PetTipsController.ShowType.Normal);
            }
        }
    }

    /// <summary>
    /// Full rebuild: first reorder the keys, then recreate the rows.
    /// </summary>
    void BeginUpdateMails()
    {
        UpdateMailData();
        UpdateMailList();
    }

    /// <summary>
    /// The selected key is saved and the selection cleared first, so a row's callback into
    /// OnSelectMail is not stopped by the same-key check. Keys missing from the map are skipped,
    /// but i still advances, so row names can jump, for example "100" then "102". The previous mail
    /// is reselected if it still has a row; otherwise the first row is selected.
    /// </summary>
    void UpdateMailList()
    {
        ulong nSelectKey = 0;
        MailItem nSelectedItem = null, nDefaultItem = null;

        if (m_SelectedMail != null)
        {
            nSelectKey = m_SelectedMail.Key;
            m_SelectedMail = null;
        }

        ClearMailShow();

        Utils.CleanGrid(m_MailGrid.gameObject);
        for (int i = 0; i < m_SortedMails.Count; ++i)
        {
            ulong key = m_SortedMails[i];

            if (!MailData.UserMailMap.ContainsKey(key))
            {
                continue;
            }

            GameObject itemObj = AssetManager.InstantiateObjToParent(m_StandardMailItem.gameObject, m_MailGrid.gameObject.transform, (i + 100).ToString());

            if (itemObj != null)
            {
                MailItem item = itemObj.GetComponent<MailItem>();
                if (null != item)
                {
                    item.UpdateInfo(MailData.UserMailMap[key], key, this);

                    if (key == nSelectKey && nSelectedItem == null)
                    {
                        nSelectedItem = item;
                    }

                    if (nDefaultItem == null)
                    {
                        nDefaultItem = item;
                    }
                }
            }
        }

        m_MailGrid.Reposition();

        if (m_bReposition)
        {
            m_MailScroll.DisableSpring();
            m_MailScroll.ResetPosition();
            m_bReposition = false;
        }		

        if (nSelectedItem != null)
        {
            nSelectedItem.OnSelectMail();
        }
        else if (nDefaultItem != null)
        {
            nDefaultItem.OnSelectMail();
        }
        else
        {
            m_SelectedMail = null;
        }

        // The count passed to the label is the key-list length, which includes any keys skipped
        // above.
        m_MailCount.text = StrDictionary.GetClientDictionaryString("#{1052}", m_SortedMails.Count, 50);
    }

    /// <summary>
    /// Splits the mails by read state and sorts each group newest first. Unread mails at times 3
    /// and 7 and a read mail at time 9 end up ordered 7, 3, 9. The report button is hidden when
    /// there is no mail.
    /// </summary>
    void UpdateMailData()
    {
        m_SortedMails.Clear();

        List<MailSortData> unReadMails = new List<MailSortData>();
        List<MailSortData> readMails = new List<MailSortData>();

        foreach (ulong key in MailData.UserMailMap.Keys)
        {
            if (MailData.UserMailMap[key].m_bRead)
            {
                readMails.Add(new MailSortData(MailData.UserMailMap[key].m_nSortTime, key));
            }
            else
            {
                unReadMails.Add(new MailSortData(MailData.UserMailMap[key].m_nSortTime, key));
            }
        }

        readMails.Sort(new MailSortMethod());
        unReadMails.Sort(new MailSortMethod());

        foreach (MailSortData mailData in unReadMails)
        {
            m_SortedMails.Add(mailData.key);
        }

        foreach (MailSortData mailData in readMails)
        {
            m_SortedMails.Add(mailData.key);
        }

        if (m_SortedMails.Count == 0)
        {
            m_Report.SetActive(false);
        }
    }
	
    /// <summary>
    /// For FRIEND or UNKNOWN mails, stores the writer's guid and name in WriteMailLogic's static
    /// fields, then switches to the write tab if the root window is live. Other mail types show
    /// notice 1046 instead.
    /// </summary>
    public void OnReply()
    {
        if (m_SelectedMail != null && MailData.UserMailMap.ContainsKey(m_SelectedMail.Key))
        {
            MailData.UserMail mail = MailData.UserMailMap[m_SelectedMail.Key];
            if (mail.m_nIconType == MailData.MailIcon.FRIEND || mail.m_nIconType == MailData.MailIcon.UNKNOWN)
            {
                WriteMailLogic.ready_guid = mail.m_WriterGuid;
                WriteMailLogic.ready_name = mail.m_sWriterName;

                if (MailRootLogic.Instance() != null)
                {
                    MailRootLogic.Instance().OpenWriteMail();
                }
            }
            else
            {
                Utils.CentreNotice(StrDictionary.GetDicByID(1046), false);
            }
        }
    }

    public void OnPressDelete()
    {
        m_fLastTouchDelete = Time.time;
    }

    /// <summary>
    /// A release within 0.7 s of the press deletes only the selected mail. A longer hold has
    /// already been handled, or is still unhandled, in Update, and either way the mark is cleared
    /// here.
    /// </summary>
    public void OnReleaseDelete()
    {
        if (m_fLastTouchDelete > 0f && Time.time - m_fLastTouchDelete < m_fShortTouch)
        {
            DeleteOne();
        }
        m_fLastTouchDelete = -1f;
    }

    public void OnPressExtract()
    {
        m_fLastTouchExtract = Time.time;
    }

    public void OnReleaseExtract()
    {
        if (m_fLastTouchExtract > 0f && Time.time - m_fLastTouchExtract < m_fShortTouch)
        {
            ExtractAttchment();
        }
        m_fLastTouchExtract = -1f;
    }

    /// <summary>
    /// A mail with attachments is refused with notice 6265 and is never deleted from here. Other
    /// mails are deleted without a confirmation box.
    /// </summary>
    void DeleteOne()
    {
        if (m_SelectedMail != null && MailData.UserMailMap.ContainsKey(m_SelectedMail.Key))
        {
            MailData.UserMail mail = MailData.UserMailMap[m_SelectedMail.Key];
            if (IsMailImportant(mail))
            {
                Utils.CentreNotice(6265, false);
                return;
            }
            else
            {
                DoDeleteOne();
            }
        }
    }

    void DoDeleteOne()
    {
        if (m_SelectedMail != null)
        {
            CG_MAIL_OPERATION_PAK mail = new CG_MAIL_OPERATION_PAK();
            mail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_DELETE;
            mail.data.MailGuid = m_SelectedMail.Key;
            mail.SendPacket();
        }
    }

    /// <summary>
    /// Opens an OK/Cancel box; DoDeleteAll runs only on OK.
    /// </summary>
    void DeleteAll()
    {
        MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(1057), StrDictionary.GetDicByID(204), DoDeleteAll, null, MessageBoxController.PASSWORD.INVALID);
    }

    /// <summary>
    /// Sends one delete request for each mail that is read and has no attachments; unread mails and
    /// mails with attachments are kept. The shown list changes only when DEL events reach
    /// UpdateFromPacket.
    /// </summary>
    void DoDeleteAll()
    {
        foreach (ulong key in MailData.UserMailMap.Keys)
        {
            MailData.UserMail mail = MailData.UserMailMap[key];
            if (IsMailImportant(mail) == false && mail.m_bRead)
            {
                CG_MAIL_OPERATION_PAK cgmail = new CG_MAIL_OPERATION_PAK();
                cgmail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_DELETE;
                cgmail.data.MailGuid = key;
                cgmail.SendPacket();
            }
        }
    }

    /// <summary>
    /// A mail counts as important when any currency amount is positive or when it holds a valid
    /// item or fellow, the same test MailItem.HasAttachment uses.
    /// </summary>
    bool IsMailImportant(MailData.UserMail data)
    {
        if (data.m_nSliver > 0 || data.m_nGold > 0 || data.m_nBindYB > 0 || data.m_nYuanbao > 0 || data.m_Item.IsValid() || data.m_Fellow.IsValid())
        {
            return true;
        }

        return false;
    }

    void SetSelectedRead()
    {
        if (m_SelectedMail != null && MailData.UserMailMap.ContainsKey(m_SelectedMail.Key))
        {
            MailData.UserMail mail = MailData.UserMailMap[m_SelectedMail.Key];
            if (!mail.m_bRead)
            {
                CG_MAIL_OPERATION_PAK cgmail = new CG_MAIL_OPERATION_PAK();
                cgmail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_READ;
                cgmail.data.MailGuid = m_SelectedMail.Key;
                cgmail.SendPacket();
            }
        }
    }

    /// <summary>
    /// Asks to extract the selected mail's attachments, or shows notice 1043 when it has none.
    /// </summary>
    void ExtractAttchment()
    {
        if (m_SelectedMail != null && MailData.UserMailMap.ContainsKey(m_SelectedMail.Key))
        {
            MailData.UserMail mail = MailData.UserMailMap[m_SelectedMail.Key];
            if (IsMailImportant(mail))
            {
                CG_MAIL_OPERATION_PAK cgmail = new CG_MAIL_OPERATION_PAK();
                cgmail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_ATTACHMENT;
                cgmail.data.MailGuid = m_SelectedMail.Key;
                cgmail.SendPacket();
            }
            else
            {
                Utils.CentreNotice(StrDictionary.GetDicByID(1043), false);
            }
        }
    }

    /// <summary>
    /// Sends one extract request for each mail with attachments, whatever its read state or
    /// selection.
    /// </summary>
    void ExtractAllAttachment()
    {
        foreach (ulong key in MailData.UserMailMap.Keys)
        {
            MailData.UserMail mail = MailData.UserMailMap[key];
            if (IsMailImportant(mail))
            {
                CG_MAIL_OPERATION_PAK cgmail = new CG_MAIL_OPERATION_PAK();
                cgmail.data.OperationType = (ushort)CG_MAIL_OPERATION_PAK.OperationType.MOT_ATTACHMENT;
                cgmail.data.MailGuid = key;
                cgmail.SendPacket();
            }
        }
    }

    /// <summary>
    /// Needs a selected mail that is still in the map and a writer that GetTargetFriendInfo can
    /// find; otherwise it returns silently. The report carries the writer's guid, name and
    /// profession and the resolved mail text. The trailing DeleteOne keeps mails that have
    /// attachments.
    /// </summary>
    public void OnClickReport()
    {
        if (m_SelectedMail == null)
        {
            return;
        }

        ulong key = m_SelectedMail.Key;
        if (!MailData.UserMailMap.ContainsKey(key))
        {
            return;
        }

        MailData.UserMail mailData = MailData.UserMailMap[key];

        Relation target = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(mailData.m_WriterGuid);
        if (target == null)
        {
            return;
        }

        if (ObjManager.MainPlayer != null)
        {
            string strMsg = StrDictionary.GetClientString_WithNameSex(mailData.m_sContent);
            ObjManager.MainPlayer.ReportOhterToGM(target.Guid, target.Name, strMsg, target.Profession); 
        }

        DeleteOne();
    }
}
