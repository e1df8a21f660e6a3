/*
 * Drives one row in the recommended-friend window. InitPlayerItem copies a PushItemInfo's fields
 * into labels and sprites, and OnClickAddFriend sends a friend request for the stored guid. After
 * a request, the add button is swapped for an already-applied sprite. That sprite's active state
 * is what blocks a second request from the same row, including through the controller's add-all
 * loop.
 */
using UnityEngine;
using System;
using Games.Chat;
using Games.GlobeDefine;

public class TagPushFriendItem : MonoBehaviour
{
    /// <summary>
    /// Plain record for one recommended player, filled by TagPushInfosContainer from one index of a
    /// GC_PUSH_RECOMMOND_FRIEND_LIST packet.
    /// </summary>
    public class PushItemInfo
    {
        public ulong guid;
        public string Name;
        public int Level;
        public int Prof;
        public string LittleHeadPicName;

        public int SpaceSex;
        public string Birthday;
        public string PersonalLocation;

        public int recommondtype;
        public int RealSex;

        /// <summary>
        /// Resets every field to a sentinel value. A guid of ulong.MaxValue marks an entry with no
        /// player, and OnClickAddFriend refuses to send for it.
        /// </summary>
        public void CleanUp()
        {
            guid = ulong.MaxValue;
            Name = string.Empty;
            Level = 0;
            Prof = -1;
            LittleHeadPicName = string.Empty;

            SpaceSex = -1;
            Birthday = string.Empty;
            PersonalLocation = string.Empty;

            recommondtype = -1;
            RealSex = 0;
        }
    }


    public UISprite m_PlayerProSp;
    public UILabel m_PlayerNameLabel;
    public UILabel m_PlayerAgevalueLabel;
    public GameObject m_ageLable;
    public UILabel m_PlayerAddress;
    public UISprite m_SelectSprite;
    public UISprite m_PlayerSex;
    public UISprite m_defaultHeadSp;
    public UITexture m_HeadPic;

    public UIButton m_AddFriendBtn;
    public UISprite m_AleadyApplySp;

    TagPushFriendController m_Parent = null;
    private int m_curBirthdayYear = 0;
    private PushItemInfo m_curPushItemInfo = new PushItemInfo();

    public void InitPlayerItem(PushItemInfo player, TagPushFriendController ins)
    {
        if (player != null)
        {
            // Keeps a reference to the caller's object, not a copy, so this row and the shared
            // queue hold the same instance.
            m_curPushItemInfo = player; 

            SetName(player.Name);
            SetLevel(player.Level);
            SetPro(player.Prof, player.RealSex, player.LittleHeadPicName);

            SetAddress(player.PersonalLocation);
            SetSex(player.SpaceSex);
            SetAge(player.Birthday);
            
            //默认不是申请好友状态
            m_AleadyApplySp.gameObject.SetActive(false);
            m_AddFriendBtn.gameObject.SetActive(true);
        }
        m_Parent = ins;
    }

    private void SetAge(String age)
    {
        // A string shorter than eight characters, or one that does not split into exactly three
        // parts on '-', hides the age. Otherwise the first part is read as the year, and the age
        // is the current year minus it, with no adjustment for month or day.
        if (age.Length < 8)
        {
            m_PlayerAgevalueLabel.text = string.Empty;
            m_ageLable.SetActive(false);
            return;
        }

        if (age.Split('-').Length == 3)
        {
            if (!int.TryParse(age.Split('-')[0], out m_curBirthdayYear))
            {
                LogModule.ErrorLog("AdressAndBirthdayEditor initialize birthday year failed");
            }

            m_ageLable.SetActive(true);
            m_PlayerAgevalueLabel.text = (DateTime.Now.Year - m_curBirthdayYear).ToString();
        }
        else
        {
            m_PlayerAgevalueLabel.text = string.Empty;
            m_ageLable.SetActive(false);
            return;
        }
    }

    public void OnClickAddFriend()
    {
        if (m_AleadyApplySp.gameObject.activeInHierarchy) //已经发过申请，禁止重复发
        {
            return;
        }

        Games.LogicObj.Obj_MainPlayer ObjPlayer = ObjManager.MainPlayer;
        if (null == ObjPlayer)
        {
            return;
        }

        if (m_curPushItemInfo.guid == ulong.MaxValue)
        {
            return;
        }

        // The request uses RETTYPE_TRYADD with zero and an empty string. The sprite swap after it
        // marks the row as applied.
        ObjPlayer.ReqAddFriend(m_curPushItemInfo.guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);

        m_AleadyApplySp.gameObject.SetActive(true);
        m_AddFriendBtn.gameObject.SetActive(false);
    }

    private void SetPro(int nProfession, int sex, string picurl)
    {
        // Professions outside 0 to 4 fall back to 0, so the icon and default head lookups always
        // get an index in that range.
        if (nProfession < 0 || nProfession >= 5)
        {
            nProfession = 0;
        }

        m_PlayerProSp.spriteName = Utils.GetProfessionIconName(nProfession);
        m_defaultHeadSp.spriteName = ChatTool.GetChatHeadPic(nProfession, sex);
        SetPlayerHeadPic(picurl);
    }


    private void SetName(string szName)
    {
        m_PlayerNameLabel.text = szName;
    }

    private void SetLevel(int nLevel)
    {
    }

    private void SetAddress(string address)
    {
        m_PlayerAddress.text = address;
    }

    private void SetSex(int sexValue)
    {
        // Only the man and woman values show the sex sprite, as sprite names "01" and "02". Any
        // other value hides it.
        if (sexValue == (int)AccountPropertyValue.sex.man)
        {
            m_PlayerSex.gameObject.SetActive(true);
            m_PlayerSex.spriteName = "01";
        }
        else if (sexValue == (int)AccountPropertyValue.sex.woman)
        {
            m_PlayerSex.gameObject.SetActive(true);
            m_PlayerSex.spriteName = "02";
        }
        else
        {
            m_PlayerSex.gameObject.SetActive(false);
        }
    }


    private void SetPlayerHeadPic(string headPicName)
    {
        // Creates the downloader singleton when it is missing, then passes both the default head
        // sprite chosen in SetPro and the head texture to the load call.
        if (AsyncImageDownload.Instance == null)
            AsyncImageDownload.CreateSingleton();

        if (AsyncImageDownload.Instance != null)
            AsyncImageDownload.Instance.LoadQcloudImage(headPicName, m_defaultHeadSp, 
                m_HeadPic, AsyncImageDownload.LoadImageStyle.LITTLE, false);
    }

    public void OnSelectItem()
    {
        if (m_SelectSprite != null)
        {
            m_SelectSprite.gameObject.SetActive(true);
        }

    }

    public void OnCancelSelectItem()
    {
        if (m_SelectSprite != null)
        {
            m_SelectSprite.gameObject.SetActive(false);
        }
    }
}
