/*
 * Lists live show rooms in a lobby grid, filters them by host sex, host level range and room type,
 * and shows details of the selected room. The filter state lives in m_filter, where -1 in a field
 * means no restriction; each filter button sets one field, updates its label and rebuilds the list
 * through OnLoadLiveShowRoomItem. The rebuild clears the grid, walks the pool's room list from the
 * end, creates one item per room that passes IsRoomShowByCondition and selects the first one
 * created. Items report clicks back through OnSelectItem, which keeps at most one item selected
 * and refreshes the detail panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Games.GlobeDefine;

public class LiveShowLobbyController : MonoBehaviour
{
    private static LiveShowLobbyController m_Instance = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it stays valid while the lobby object is merely
    /// disabled.
    /// </summary>
    static public LiveShowLobbyController Instance()
    {
        return m_Instance;
    }
    

    /// <summary>
    /// Template instantiated once per shown room; the list rebuild stops with an error log when it
    /// is missing.
    /// </summary>
    public LiveShowLobbyListItemLogic m_LobbyListItem;
    public UIGrid m_RoomListGrid;
    public LiveShowCreateRoomLogic m_CreateRoomWnd;

    // current room info
    public GameObject m_HostInfoWnd;
    public GameObject m_HostNoneWnd;
    public GameObject m_HostSexWnd;
    public GameObject m_RoomTypeWnd;
    public GameObject m_HostLevelWnd;
    
    public UILabel m_HostNameLabel;
    public UILabel m_HostLevelLabel;
    public UISprite m_HostSexSprite;
    public UISprite m_HostProfSprite;
    
    // current filter info
    public UILabel m_CurHostSexLabel;
    public UILabel m_CurHostLevelLabel;
    public UILabel m_CurRoomTypeLabel;
	public GameObject m_LevelFilter_3;
	public GameObject m_LevelFilter_4;

    public GameObject objiOSLiveShowButton;

    /// <summary>
    /// Currently selected list item, or null; OnSelectItem keeps it and the items' select sprites
    /// in step.
    /// </summary>
    private LiveShowLobbyListItemLogic m_CurSelectItem;
    private LiveShowRoomFilter m_filter = new LiveShowRoomFilter();

    
    void Awake()
    {
        m_Instance = this;
    }
    
    void OnDestroy()
    {
        m_Instance = null;
    }
    
    void OnEnable()
    {
        m_CreateRoomWnd.gameObject.SetActive(false);

        // Resets all three filter labels to the same text the _All handlers use.
        m_CurHostSexLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");
        m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");
        m_CurRoomTypeLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");

        m_HostInfoWnd.SetActive(false);
        m_HostNoneWnd.SetActive(true);

        if (null != ObjManager.MainPlayer)
        {
            // When the player still needs fresh room data a list request is sent; otherwise the
            // lobby is rebuilt at once from the cached list.
            if (ObjManager.MainPlayer.m_bNeedRequestLiveShowInfo)
            {
                ObjManager.MainPlayer.ReqLiveShowRoomList();
            }
            else
            {
                UpdateDate();
            }      
        }
		//显示恶魔轮回等级筛选
		if(GlobeVar._GameConfig.m_bOpenSamsaraShow)
		{
			// The two upper level-range filter buttons are offered only when m_bOpenSamsaraShow is
			// on.
			m_LevelFilter_3.SetActive(true);
			m_LevelFilter_4.SetActive(true);
		}
		else
		{
			m_LevelFilter_3.SetActive(false);
			m_LevelFilter_4.SetActive(false);
		}
    }

    public void UpdateDate()
    {
        // Replaces the filter with a fresh one, so every field is -1 and all valid rooms pass,
        // before rebuilding.
        m_filter = new LiveShowRoomFilter();
        OnLoadLiveShowRoomItem();
    }

    private void OnLoadLiveShowRoomItem()
    {
        if (null == m_LobbyListItem)
        {
            LogModule.ErrorLog("can not load live show list item");
            return;
        }

        if (null == m_RoomListGrid)
        {
            LogModule.ErrorLog("live show list grid null");
            return;
        }

        if(m_filter == null)
        {
            return;
        }
        
        // Removes the previous items before the list is rebuilt; the early returns above leave the
        // old items in place.
        Utils.CleanGrid(m_RoomListGrid.gameObject);
        List<LiveShowRoom> roomList = GameManager.PlayerDataPool.LiveShowRoomList;
         
        if (roomList == null)
        {
            return;
        }

        // nCurIndex names the items and marks the first one created; the player's own room is
        // named "0" instead but still advances nCurIndex.
        int nCurIndex = 1;
        // Counts down once per room that is not the player's own, before the new-room test, so the
        // first two such rooms get the new marker: with rooms C, B, A reached in that order, the
        // count goes 1, 0, -1 and only C and B are marked.
        int nDefaultNewCount = 2;
        int nMyRoomID = -1;

        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
        {
            nMyRoomID = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID;
        }

        // Walks the list from its last entry to its first, so the last rooms in the pool list are
        // created first and can get the new marker.
        for (int i = roomList.Count - 1; i >= 0; --i)
        {
            LiveShowRoom info = roomList[i];
            if (info != null && info.IsValid() && IsRoomShowByCondition(info))
            {
                LiveShowLobbyListItemLogic item = null;
                if(info.m_nRoomID == nMyRoomID)
                {
                    item = LiveShowLobbyListItemLogic.CreateItem(m_RoomListGrid.gameObject, m_LobbyListItem.gameObject, "0", this);
                }
                else
                {
                    item = LiveShowLobbyListItemLogic.CreateItem(m_RoomListGrid.gameObject, m_LobbyListItem.gameObject, nCurIndex.ToString(), this);
                    --nDefaultNewCount;
                }
                
                if (item == null)
                {
                    continue;
                }

                bool bIsNewRoom = false;
                if (nDefaultNewCount >= 0)
                {
                    bIsNewRoom = true;
                }
                
                item.InitLiveShowItem(info, bIsNewRoom);
                // The first item created, whichever room it is, becomes the selection and fills
                // the detail panel.
                if (nCurIndex == 1)
                {
                    OnSelectItem(item);
                }

                nCurIndex++;
            }
        }

        // Asks the grid to lay out the newly created children.
        m_RoomListGrid.repositionNow = true;
    }

    /// <summary>
    /// Returns whether a room appears under the current filter. Invalid rooms never show; the
    /// player's own room always shows, whatever the filter says. A field of -1 skips its test.
    /// </summary>
    private bool IsRoomShowByCondition(LiveShowRoom roomInfo)
    {
        if (roomInfo == null || m_filter == null)
        {
            return false;
        }

        if (!roomInfo.IsValid())
        {
            return false;
        }

        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null 
            && roomInfo.m_nRoomID == GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID)
        {
            return true; // my room
        }
        
        if (m_filter.m_HostSex != -1 && m_filter.m_HostSex != roomInfo.m_hostSex)
        {
            return false;
        }

        if (m_filter.m_RoomType != -1 && m_filter.m_RoomType != roomInfo.m_nRoomType)
        {
            return false;
        }

        // The level range applies only when both bounds are set; with 131 to 150 a host at level
        // 140 passes and one at 151 is hidden.
        if (m_filter.m_HostMinLevel != -1 && m_filter.m_HostMaxLevel != -1)
        {
            if (roomInfo.m_hostLevel < m_filter.m_HostMinLevel 
                || roomInfo.m_hostLevel > m_filter.m_HostMaxLevel)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Fills the detail panel from m_CurSelectItem, or swaps to the empty panel when nothing is
    /// selected; the labels are cleared first so no old values remain.
    /// </summary>
    public void UpdateRoomDetailInfo()
    {
        m_HostNameLabel.text = string.Empty;
        m_HostLevelLabel.text = string.Empty;

        if (null == m_CurSelectItem || m_CurSelectItem.m_roomInfo == null)
        {
            m_HostInfoWnd.SetActive(false);
            m_HostNoneWnd.SetActive(true);
            return;
        }

        m_HostInfoWnd.SetActive(true);
        m_HostNoneWnd.SetActive(false);
        
        m_HostNameLabel.text = m_CurSelectItem.m_roomInfo.m_hostName;

        int nSamsara = 0;
        int nLevel = 0;
        // Splits the stored host level into a samsara count and a level; when the count is above
        // zero the level goes through a dictionary format string, otherwise it is shown as a plain
        // number.
        Utils.CalcSamsara(m_CurSelectItem.m_roomInfo.m_hostLevel, ref nSamsara, ref nLevel);
        if (nSamsara > 0)
        {
            m_HostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{400}", nLevel);
        }
        else
        {
            m_HostLevelLabel.text = nLevel.ToString();
        }

        // Any sex value other than male gets the second sprite.
        if (m_CurSelectItem.m_roomInfo.m_hostSex == (int)(HUMAN_SEX.SEX_MALE))
        {
            m_HostSexSprite.spriteName = "77";
        }
        else
        {
            m_HostSexSprite.spriteName = "76";
        }

        m_HostProfSprite.spriteName = Utils.GetProfessionIconName(m_CurSelectItem.m_roomInfo.m_hostProf);
    }

    public void OnClickCreateLiveShowRoomBtn()
    {
        // Checks run in order and the first failure shows its notice: feature closed, player
        // already hosting, player below level 50. The level check is skipped when there is no main
        // player.
        if (!GlobeVar._GameConfig.m_bLiveShowOpen)
        {
            Utils.CentreNotice(3540);
            return;
        }

        if (GameManager.PlayerDataPool.IsLiveShowHost())
        {
            Utils.CentreNotice(3298);
            return;
        }

        if (null != ObjManager.MainPlayer && ObjManager.MainPlayer.Level < 50)
        {
            Utils.CentreNotice(3296);
            return;
        }

        // Closes any open filter dropdown before showing the create-room window.
        HideAllFilterWnd();
        m_CreateRoomWnd.gameObject.SetActive(true);
    }
     
    
    /// <summary>
    /// Clicking the selected item again deselects it; clicking another item moves the selection.
    /// Either way the detail panel is refreshed.
    /// </summary>
    public void OnSelectItem(LiveShowLobbyListItemLogic item)
    {
        if (item == m_CurSelectItem)
        {
            // diselect last item
            m_CurSelectItem.SetSelectState(false);
            m_CurSelectItem = null;
            UpdateRoomDetailInfo();
            return;
        }

        // diselect last item
        if (null != m_CurSelectItem)
        {
            m_CurSelectItem.SetSelectState(false);
        }
        
        // select new item
        m_CurSelectItem = item;
        item.SetSelectState(true);
        UpdateRoomDetailInfo();
    }

    public void OpenLiveShowRoomShareWnd()
    {
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.LiveShowRoot);
    }

    // filter callbacks
    public void HideAllFilterWnd()
    {
        m_HostSexWnd.SetActive(false);
        m_HostLevelWnd.SetActive(false);
        m_RoomTypeWnd.SetActive(false);
    }

    /// <summary>
    /// Toggles the sex dropdown and closes the other two, so at most one dropdown is open at a
    /// time.
    /// </summary>
    public void OnClickHostSexFilter()
    {
        m_HostSexWnd.SetActive(!m_HostSexWnd.activeInHierarchy);
        m_HostLevelWnd.SetActive(false);
        m_RoomTypeWnd.SetActive(false);
    }

    public void OnClickHostSexFilter_Male()
    {
        HideAllFilterWnd();
        // Stores the enum value cast to int; IsRoomShowByCondition compares it with the room's
        // m_hostSex.
        m_filter.m_HostSex = (int)(HUMAN_SEX.SEX_MALE);
        OnLoadLiveShowRoomItem();

        m_CurHostSexLabel.text = StrDictionary.GetClientDictionaryString("#{3549}");
    }
    
    public void OnClickHostSexFilter_Female()
    {
        HideAllFilterWnd();
        m_filter.m_HostSex = (int)HUMAN_SEX.SEX_FEMALE;
        OnLoadLiveShowRoomItem();

        m_CurHostSexLabel.text = StrDictionary.GetClientDictionaryString("#{3550}");
    }
    
    public void OnClickHostSexFilter_All()
    {
        HideAllFilterWnd();
        m_filter.m_HostSex = -1;
        OnLoadLiveShowRoomItem();

        m_CurHostSexLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");
    }
    
    public void OnClickHostLevelFilter()
    {
        m_HostSexWnd.SetActive(false);
        m_HostLevelWnd.SetActive(!m_HostLevelWnd.activeInHierarchy);
        m_RoomTypeWnd.SetActive(false);
    }
    
    public void OnClickHostLevelFileter_1()
    {
        HideAllFilterWnd();
        // Level bounds are inclusive: this choice shows hosts from 50 to 130.
        m_filter.m_HostMinLevel = 50;
        m_filter.m_HostMaxLevel = 130;
        m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3553}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickHostLevelFileter_2()
    {
        HideAllFilterWnd();
        m_filter.m_HostMinLevel = 131;
        m_filter.m_HostMaxLevel = 150;
        m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3554}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickHostLevelFileter_3()
    {
        HideAllFilterWnd();
        m_filter.m_HostMinLevel = 151;
        m_filter.m_HostMaxLevel = 241;
        // The label text for this range depends on m_bOpenSamsaraShow, the same switch that
        // decides in OnEnable whether this button is shown.
        if (GlobeVar._GameConfig.m_bOpenSamsaraShow)
        {
            m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3555}");
        }
        else
        {
            m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{5152}");
        }
        OnLoadLiveShowRoomItem();
    }

    public void OnClickHostLevelFileter_4()
    {
        HideAllFilterWnd();
        m_filter.m_HostMinLevel = 242;
        // The upper bound is 999, so hosts from 242 up to 999 pass.
        m_filter.m_HostMaxLevel = 999;
        if (GlobeVar._GameConfig.m_bOpenSamsaraShow)
        {
            m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3556}");
        }
        else
        {
            m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{5153}");
        }
        OnLoadLiveShowRoomItem();
    }

    public void OnClickHostLevelFilter_All()
    {
        HideAllFilterWnd();
        // Setting both bounds back to -1 turns off the level test in IsRoomShowByCondition.
        m_filter.m_HostMinLevel = -1;
        m_filter.m_HostMaxLevel = -1;
        m_CurHostLevelLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickRoomTypeFilter()
    {
        m_HostSexWnd.SetActive(false);
        m_HostLevelWnd.SetActive(false);
        m_RoomTypeWnd.SetActive(!m_RoomTypeWnd.activeInHierarchy);
    }
    
    public void OnClickRoomTypeFilter_Refine()
    {
        HideAllFilterWnd();
        // Room type filters store plain numbers, 0 here and 1 for duel, compared directly with the
        // room's m_nRoomType.
        m_filter.m_RoomType = 0;
        m_CurRoomTypeLabel.text = StrDictionary.GetClientDictionaryString("#{3551}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickRoomTypeFilter_Duel()
    {
        HideAllFilterWnd();
        m_filter.m_RoomType = 1;
        m_CurRoomTypeLabel.text = StrDictionary.GetClientDictionaryString("#{3552}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickRoomTypeFilter_All()
    {
        HideAllFilterWnd();
        m_filter.m_RoomType = -1;
        m_CurRoomTypeLabel.text = StrDictionary.GetClientDictionaryString("#{3561}");
        OnLoadLiveShowRoomItem();
    }

    public void OnClickiOSAppShow()
    {
        // Starts the platform live show only when no iOSLiveShowController instance exists yet.
        if (null == iOSLiveShowController.Instance())
        {
            PlatformHelper.BeginLiveShow();
        }
    }
}

/// <summary>
/// Filter settings for the lobby list; each field is -1 by default, which IsRoomShowByCondition
/// reads as no restriction, so a new instance lets every valid room through.
/// </summary>
public class LiveShowRoomFilter
{
   public int m_RoomType = -1;
   public int m_HostSex = -1;
   public int m_HostMinLevel = -1;
   public int m_HostMaxLevel = -1;
}
