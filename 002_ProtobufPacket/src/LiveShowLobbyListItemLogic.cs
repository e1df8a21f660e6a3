/*
 * One row of the live show lobby list: CreateItem instantiates it under the grid and links it to
 * its lobby controller, InitLiveShowItem copies a room's data into its labels and markers, and
 * clicks go either back to the controller for selection or to room entry. Entering depends on the
 * player's relation to the room: the host of that room is sent to the refine view or the duel host
 * frame, a player fighting in the duel gets the same frame, and anyone else gets an entry request,
 * behind a confirmation box for duel rooms.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;

public class LiveShowLobbyListItemLogic : MonoBehaviour
{
    
    
    public UILabel m_NameLabel;
    public UILabel m_IDLabel;
    public UILabel m_HostNameLabel;
    public GameObject m_SelectSprite;
    public GameObject m_HostRoom;
    public GameObject m_NewRoom;
    public UILabel m_RoomType;
    public UILabel m_RoomHotLabel;
    // data
    public LiveShowRoom m_roomInfo;
    private LiveShowLobbyController m_Parent;

    void OnEnable()
    {
        // Markers start hidden; InitLiveShowItem turns on the ones that apply.
        m_SelectSprite.SetActive(false);
        m_HostRoom.SetActive(false);
        m_NewRoom.SetActive(false);
    }

    /// <summary>
    /// Returns null when any argument is null or instantiation fails; otherwise returns the
    /// component on the new object, which is null if the template lacks it. The name becomes the
    /// object name, which the controller sets to "0" for the player's own room.
    /// </summary>
    static public LiveShowLobbyListItemLogic CreateItem(GameObject grid, GameObject resItem, string name, LiveShowLobbyController parent)
    {
        if (null == resItem || null == grid || null == parent)
        {
            return null;
        }

        GameObject ItemObj = AssetManager.InstantiateObjToParent(resItem, grid.transform, name);
        if (null != ItemObj)
        {
            LiveShowLobbyListItemLogic itemLogic = ItemObj.GetComponent<LiveShowLobbyListItemLogic>();
            if (null != itemLogic)
            {
                itemLogic.SetParent(parent);
            }
            return itemLogic;
        }

        return null;
    }

    private void SetParent(LiveShowLobbyController parent)
    {
        m_Parent = parent;
    }

    public void InitLiveShowItem(LiveShowRoom info, bool bIsNewRoom)
    {
        m_roomInfo = info;

        if (m_roomInfo != null)
        {
            m_NameLabel.text = m_roomInfo.m_szRoomName;
            m_IDLabel.text = m_roomInfo.m_nRoomID.ToString();
            m_HostNameLabel.text = m_roomInfo.m_hostName;
            m_RoomHotLabel.text = m_roomInfo.m_nMemberNum.ToString();

            // The host marker goes on the row whose room ID matches the room the player is in.
            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null && m_roomInfo.m_nRoomID == GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID)
            {
                m_HostRoom.SetActive(true);
            }
            else
            {
                m_HostRoom.SetActive(false);
            }

            // Only show and duel rooms get a type label; any other type hides it.
            if (m_roomInfo.m_nRoomType == (int)RoomType.Show)
            {
                m_RoomType.text = StrDictionary.GetClientDictionaryString("#{3355}");
                m_RoomType.gameObject.SetActive(true);
            }
            else if (m_roomInfo.m_nRoomType == (int)RoomType.Duel)
            {
                m_RoomType.text = StrDictionary.GetClientDictionaryString("#{4707}");
                m_RoomType.gameObject.SetActive(true);
            }
            else
            {
                m_RoomType.gameObject.SetActive(false);
            }

            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
            {
                m_HostRoom.SetActive(m_roomInfo.m_nRoomID == GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID);
            }
            // The new marker is considered only when the host marker is not active, so the
            // player's own room is not marked new.
            if (!m_HostRoom.activeInHierarchy)
            {
                m_NewRoom.SetActive(bIsNewRoom);
            }
        }
    }
    

    public void OnClickEnterRoomBtn()
    {
        if (m_roomInfo == null || !m_roomInfo.IsValid())
        {
            return;
        }

        // For the host of this very room the action depends on room type instead of sending an
        // entry request.
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null
            && m_roomInfo.m_nRoomID == GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID
            && GameManager.PlayerDataPool.IsLiveShowHost())
        {
            if (m_roomInfo.m_nRoomType == (int)RoomType.Show)
            {
                // Opens the equipment view and passes "tabRefine", which OnEquipIntensityOpen uses
                // to switch to that tab once the view is open.
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, "tabRefine");
            }
            else if (m_roomInfo.m_nRoomType == (int)RoomType.Duel)
            {
                // In running scene 23 the host gets a notice and the duel host frame; elsewhere a
                // confirmation box leads to CloseDuelRoomOk.
                if (GameManager.RunningScene == 23)
                {
                    Utils.CentreNotice("#{5700}");
                    UIManager.ShowUI(UIInfo.LiveShowPKHostFrame, null, null);
                }
                else
                {
                    MessageBoxController.OpenOKCancelBox(5342, -1, CloseDuelRoomOk);
                }
            }
        }
        else if (null != ObjManager.MainPlayer)
        {
            if (m_roomInfo.m_nRoomType == (int)RoomType.Duel)
            {
                // A player counts as fighting only when the room data in the pool is a duel room
                // info that lists the player's GUID.
                bool bIsFightPlayer = false;

                if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
                {
                    LiveShowDuelRoomInfo duelInfo = GameManager.PlayerDataPool.m_LiveShowRoomInfo as LiveShowDuelRoomInfo;
                    if (duelInfo != null)
                    {
                        bIsFightPlayer = duelInfo.IsFightPlayer(ObjManager.MainPlayer.GUID);
                    }
                }

                if (bIsFightPlayer)
                {
                    if (GameManager.RunningScene == 23)
                    {
                        Utils.CentreNotice("#{5700}");
                        UIManager.ShowUI(UIInfo.LiveShowPKHostFrame, null, null);
                    }
                    else if (GameManager.PlayerDataPool.IsLiveShowHost())
                    {
                        Utils.CentreNotice(3298);
                    }
                }
                else
                {
                    // Other players entering a duel room must confirm first; the request is sent
                    // in EnterDuelRoomOk.
                    MessageBoxController.OpenOKCancelBox(3544, -1, EnterDuelRoomOk);
                }
            }
            else
            {
                ObjManager.MainPlayer.ReqEnterLiveShowRoom(m_roomInfo.m_nRoomID);
            }
        }
    }

    private void EnterDuelRoomOk()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqEnterLiveShowRoom(m_roomInfo.m_nRoomID);
        }
    }

    private void CloseDuelRoomOk()
    {
        // The conditions are checked again because room and host state may change while the
        // confirmation box is open.
        if (null != ObjManager.MainPlayer 
            && GameManager.PlayerDataPool.m_LiveShowRoomInfo != null 
            && GameManager.PlayerDataPool.IsLiveShowHost() 
            && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.DUEL)
        {
            CG_LIVESHOW_REQ_DESTROY_PAK packet = new CG_LIVESHOW_REQ_DESTROY_PAK();
            packet.SendPacket();
           
        }
    }

    public void OnEquipIntensityOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        // Expects param to be the tab name string; any other type is ignored.
        if (typeof(string) != param.GetType())
        {
            return;
        }

        if (null == EquipIntensityController.Instance())
        {
            return;
        }

        EquipIntensityController.Instance().m_tabBtnController.ChangeTab(param as string);
    }

    public void SetSelectState(bool bSelect)
    {
        m_SelectSprite.SetActive(bSelect);
    }

    /// <summary>
    /// Hands the click to the controller, which decides whether this row becomes selected or is
    /// deselected.
    /// </summary>
    public void OnItemSelect()
    {
        if (null != m_Parent)
        {
            m_Parent.OnSelectItem(this);
        }
    }
}
