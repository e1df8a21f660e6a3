/*
 * Holds the static queue of recommended friends shared by the push window and its items.
 * CacheNewTagInfos appends entries from a GC_PUSH_RECOMMOND_FRIEND_LIST packet, dropping current
 * friends, duplicates, the ulong.MaxValue guid and empty names. It starts a fresh queue whenever
 * the recommendation type changes. For two of the reasons it then opens the push window, and
 * OnPushTagsLoaded passes the reason to TagPushFriendController.InitPushInfo once the window is
 * ready.
 */
using System.Collections.Generic;
using ProtobufPacket;
using Games.LogicObj;
using Games.GlobeDefine;

public class TagPushInfosContainer
{
    public static List<TagPushFriendItem.PushItemInfo> m_pushItems = new List<TagPushFriendItem.PushItemInfo>();
    
    /// <summary>
    /// Starts as INVALID, so the first packet of any type clears the queue before filling it.
    /// </summary>
    private static TagPushFriendController.PUSHREASON m_curPushReason = TagPushFriendController.PUSHREASON.INVALID;

    public static void CacheNewTagInfos(GC_PUSH_RECOMMOND_FRIEND_LIST packet)
    {
        if((int)m_curPushReason != packet.recommondtype)
        {
            CleanPushInfos();
        }
        m_curPushReason = (TagPushFriendController.PUSHREASON)packet.recommondtype;
        // The packet's lists are parallel: index i in guid, Name, Level and the rest all belong to
        // one player, so each list needs at least guid.Count entries.
        for (int i = 0; i < packet.guid.Count; i++)
        {
            if (GameManager.PlayerDataPool.FriendList.IsExist(packet.guid[i]))
            {
                continue;
            }

            if (IsPushInfoAlreadyExist(packet.guid[i]))
            {
                continue;
            }

            if (packet.guid[i] == ulong.MaxValue)
            { 
                continue;            
            }

            if (packet.Name[i] == string.Empty)
            { 
                continue;
            }

            TagPushFriendItem.PushItemInfo item = new TagPushFriendItem.PushItemInfo();
            item.CleanUp();
            item.guid = packet.guid[i];
            item.Name = packet.Name[i];
            item.Level = packet.Level[i];
            item.Prof = packet.Prof[i];
            item.Birthday = packet.Birthday[i];
            item.PersonalLocation = packet.PersonalLocation[i];
            item.LittleHeadPicName = packet.LittleHeadPicName[i];
            item.SpaceSex = packet.SpaceSex[i];
            item.recommondtype = (int)m_curPushReason;
            item.RealSex = packet.RealSex[i];

            m_pushItems.Add(item);
        }

        // Every other reason, and any packet received while IsCopySceneNewp is true, only fills
        // the queue without opening the window.
        if (GameManager.CurActiveScene != null && !GameManager.CurActiveScene.IsCopySceneNewp())
        {
            //团队时间和同等级帮派 （新手引导除外）
            if (m_curPushReason == TagPushFriendController.PUSHREASON.GUILDLEVELSIMILAR  //同等级帮派 
                || m_curPushReason == TagPushFriendController.PUSHREASON.TEAMTIMEHALFHOUR)//团队时间
            {
                // The current reason is passed as the UI parameter and comes back boxed to
                // OnPushTagsLoaded.
                UIManager.ShowUI(UIInfo.PushFriendToAddRoot, OnPushTagsLoaded, GetCurPushReason());
            }
        }
    }

    public static bool CheckIsNewTagsToPush()
    {
        // This null check and the ones below recreate the list if it was set to null from outside,
        // since the field is public.
        if (m_pushItems == null)
        {
            m_pushItems = new List<TagPushFriendItem.PushItemInfo>();
        }

        if (m_pushItems.Count > 0)
        {
            return true;
        }

        return false;
    }

    // 清除队列
    public static void CleanPushInfos()
    {
        if (m_pushItems == null)
        {
            m_pushItems = new List<TagPushFriendItem.PushItemInfo>();
        }

        m_pushItems.Clear();
    }

    public static int GetCurPushReason()
    {
        return (int)m_curPushReason;
    }

    public static bool IsPushInfoAlreadyExist(ulong guid)
    {
        if (m_pushItems == null)
        {
            m_pushItems = new List<TagPushFriendItem.PushItemInfo>();
        }

        foreach (TagPushFriendItem.PushItemInfo playerInfo in m_pushItems)
        {
            if (playerInfo.guid == guid)
            {
                return true;
            }
        }

        return false;
    }

    //UI界面打开后调用
    private static void OnPushTagsLoaded(bool bSuccess, object info)
    {
        if (bSuccess)
        {
            // Unboxes the int passed to ShowUI. The instance check skips the call when no
            // controller exists.
            int pushReason = (int)info;
            if (TagPushFriendController.Instance() != null)
            {
                TagPushFriendController.Instance().InitPushInfo(pushReason);
            }
        }
    }
}
