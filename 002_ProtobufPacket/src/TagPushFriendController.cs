/*
 * Shows a window of recommended players to add as friends, built from the shared static queue in
 * TagPushInfosContainer. InitPushInfo clears the grid and sets a caption for the push reason. It
 * then creates one TagPushFriendItem for each queued player who is not already a friend and has a
 * name, keeping the items in m_PushItemsObjs so add-all can reach them. Closing through
 * OnClickCancle also empties the shared queue, so old recommendations are not shown again.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;
using Games.LogicObj;

public class TagPushFriendController : MonoBehaviour
{
    public enum PUSHREASON
    {
        INVALID = -1,
        PVPPVE = 0,
        TEAMTIMEHALFHOUR = 1,
        GUILDLEVELSIMILAR = 2,
        FAMILYLEVELSIMILAR = 3,
        TEAMFINISHMISSION = 4,
        GUILDASSISTANT = 5,
    }

    /// <summary>
    /// Static handle set in Awake and cleared in OnDestroy, so Instance() returns null while no
    /// window exists. TagPushInfosContainer checks for null before calling InitPushInfo.
    /// </summary>
    static TagPushFriendController m_Instance = null;

    private List <TagPushFriendItem> m_PushItemsObjs = new List<TagPushFriendItem>();
    public UILabel m_pushReason;
    public UIButton m_BtnAddAll;

    public UIGrid m_PushItemsRoot;
    public GameObject m_PushItem;
    private PUSHREASON m_curPushReason;
    public static TagPushFriendController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
        NewGuide.NewGuide_OtherMessageBox();
    }

    void OnDestroy()
    {
        m_Instance = null;   
    }

    public void OnClickCancle()
    {
        UIManager.CloseUI(UIInfo.PushFriendToAddRoot);
        TagPushInfosContainer.CleanPushInfos();
        m_PushItemsObjs.Clear();
    }

    public void OnClickAddAll()
    {
        // Each item sends its own request and skips a row it has already applied from. The window
        // is then closed and the queue emptied.
        foreach (TagPushFriendItem item in m_PushItemsObjs)
        {
            item.OnClickAddFriend();
        }
        OnClickCancle();
        m_BtnAddAll.enabled = false;
    }

    public void InitPushInfo(int curReason)
    {
        // The first pass only counts candidates who are not yet friends. If none remain, the
        // window is closed and the shared queue cleared.
        int remainCnt = 0;
        foreach (TagPushFriendItem.PushItemInfo item in TagPushInfosContainer.m_pushItems)
        {
            if (GameManager.PlayerDataPool.FriendList.IsExist(item.guid))
            {
                continue;
            }
            remainCnt++;
        }

        if (remainCnt <= 0)
        {
            OnClickCancle();
        }

        if (m_PushItemsRoot == null)
        {
            return;
        }

		m_BtnAddAll.enabled = true;

        //重置gride
        m_PushItemsObjs.Clear();
        Utils.CleanGrid(m_PushItemsRoot.gameObject);

        // A reason value with no case leaves the caption with its previous text, while
        // TEAMFINISHMISSION and FAMILYLEVELSIMILAR blank it.
        switch (curReason)
		{
			case (int)PUSHREASON.TEAMTIMEHALFHOUR:
                m_pushReason.text = StrDictionary.GetClientDictionaryString("#{2472}");
				break;
            case (int)PUSHREASON.TEAMFINISHMISSION:
                m_pushReason.text = string.Empty;
                break;
            case (int)PUSHREASON.GUILDASSISTANT:
                m_pushReason.text = StrDictionary.GetClientDictionaryString("#{2473}");
                break;
            case (int)PUSHREASON.GUILDLEVELSIMILAR:
                m_pushReason.text = StrDictionary.GetClientDictionaryString("#{2471}");
                break;
            case (int)PUSHREASON.FAMILYLEVELSIMILAR:
                m_pushReason.text = string.Empty;
                break;
            case (int)PUSHREASON.PVPPVE:
                m_pushReason.text = StrDictionary.GetClientDictionaryString("#{2311}");
                break;
			default:
				break;
		}

        //推送好友，创建一个列表项
        int childCnt = 0;
        foreach (TagPushFriendItem.PushItemInfo item in TagPushInfosContainer.m_pushItems)
        {
            if (GameManager.PlayerDataPool.FriendList.IsExist(item.guid))
            {
                continue;
            }

            if (item.Name == string.Empty)
            {
                continue;
            }

            if (m_PushItem == null || m_PushItemsRoot == null)
            {
                return;
            }

            // Instances are named "1000", "1001" and so on in creation order. With four digits,
            // sorting by text and sorting by number give the same order for up to 8999 items.
            GameObject obj = AssetManager.InstantiateObjToParent(m_PushItem, m_PushItemsRoot.gameObject.transform, (childCnt++ + 1000).ToString());
            if (obj != null)
            {
                TagPushFriendItem playerItem = obj.GetComponent<TagPushFriendItem>();
                if (playerItem != null)
                {
                    playerItem.InitPlayerItem(item, this);
                    m_PushItemsObjs.Add(playerItem);
                }
            }
        }

        m_PushItemsRoot.Reposition();
    }
}
