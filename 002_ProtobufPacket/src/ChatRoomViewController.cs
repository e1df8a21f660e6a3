/*
 * Shows the chat room member list as a grid of items, plus a pop-up menu for the selected member.
 * When the view is enabled, it either asks the main player to request chat room info or rebuilds
 * the grid straight from GameManager.PlayerDataPool.m_ChatRoomInfo. Outside code can also rebuild
 * it through Instance() and UpdateChatRoomMemberData. Rows are built in order: host, then vice
 * host, then each valid viewer, each instantiated from m_ResItem under the grid. OnItemClick keeps
 * at most one highlighted item in m_CurSelectItem and fills and places m_Menu when another player
 * is chosen.
 */
using System;
using UnityEngine;

public class ChatRoomViewController : MonoBehaviour
{
    public GameObject m_ResItem;
	public UIGrid m_ChatRoomViewGrid;
	public ChatRoomMenu m_Menu;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null when no view exists and
    /// callers must check it.
    /// </summary>
    private static ChatRoomViewController m_Instance = null;
    public static ChatRoomViewController Instance()
    {
        return m_Instance;
    }

	private void Awake() 
	{
		m_Instance = this;
	}

    private void OnDestroy()
    {
        m_Instance = null;
    }
	
	/// <summary>
	/// Resets the selection each time the view is shown; with no main player, nothing is requested
	/// or loaded.
	/// </summary>
	private void OnEnable()
	{
        // 默认没有选中的成员
        m_CurSelectItem = null;
        // 如果主角需要拉取聊天室成员列表
        if (null != ObjManager.MainPlayer)
        {
            if (ObjManager.MainPlayer.NeedRequestChatRoomInfo)
            {
                // 先发包拉取聊天室信息，等到服务器返回信息后再处理
                ObjManager.MainPlayer.ReqChatRoomInfo();
            }
            else
            {
                UpdateChatRoomMemberData();
            }
        }
	}
	
	/// <summary>
	/// Closes an open menu and drops the highlight, so the next OnEnable starts with no selection
	/// and no stale menu.
	/// </summary>
	private void OnDisable()
	{
		if (null != m_Menu && m_Menu.gameObject.activeSelf)
		{
			m_Menu.OnCancel();
		}
        if (null != m_CurSelectItem)
        {
            m_CurSelectItem.EnableHighlight(false);
            m_CurSelectItem = null;
        }
	}

    /// <summary>
    /// The previous highlight and menu are always dropped first, so clicking the same item a second
    /// time just deselects it. Example: clicking A highlights A and may show the menu; clicking A
    /// again unhighlights it and leaves nothing selected; clicking B instead moves the highlight to
    /// B.
    /// </summary>
    public void OnItemClick(ChatRoomMemberItem item)
    {
		if (null == m_Menu)
		{
			return;
		}
        
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        
        if (null == item)
        {
            return;
        }

        // 处理高亮
        if (null != m_CurSelectItem)
        {
            m_CurSelectItem.EnableHighlight(false);
            m_Menu.OnCancel();
        }

        if (m_CurSelectItem == item)
        {
            // 点两次相当于取消选中
            m_CurSelectItem = null;    
            return;
        }

        m_CurSelectItem = item;
        m_CurSelectItem.EnableHighlight(true);


        // The main player's own row and rows whose Guid is UInt64.MaxValue stay highlighted but
        // never open the menu.
        if (item.Guid == ObjManager.MainPlayer.GUID || item.Guid == UInt64.MaxValue)
        {
            return;
        }

        // 设置菜单
        m_Menu.m_Guid = item.Guid;
        m_Menu.m_PlayerName = item.PlayerName;
        m_Menu.m_Profession = item.Profession;
        m_Menu.m_TeamId = item.TeamId;
        
        // 设置菜单的位置
        int offsetY = 40;       //40,弹窗位置偏移
        // The menu first takes the item's world position and is then moved 40 units up in local
        // space, so the offset is measured in the menu parent's coordinates.
        var _position = m_CurSelectItem.gameObject.transform.position;
        //把弹窗放到选中项的位置
        m_Menu.gameObject.transform.position = _position;
        //再对坐标做偏移处理
        m_Menu.gameObject.transform.localPosition += new Vector3(0, offsetY,0);
        
        // 显示菜单
        m_Menu.OnShowMenu();
	}
    	
    public void UpdateChatRoomMemberData()
    {
        LoadChatRoomMemberList();
    }

    // 拉取聊天室成员
    private void LoadChatRoomMemberList()
    {
		// The grid is cleaned before the chat room data is checked, so missing data leaves an
		// empty list rather than stale rows.
		if (null == m_ResItem)
		{
			LogModule.ErrorLog("can not load chatroom list item");
			return;
		}
		
        // 清除上一次的列表
        if (null == m_ChatRoomViewGrid)
        {
            return;
        }

        Utils.CleanGrid(m_ChatRoomViewGrid.gameObject);

        ChatRoomInfo chatRoomInfo = GameManager.PlayerDataPool.m_ChatRoomInfo;
        if (null == chatRoomInfo)
        {
            return;
        }

        // itemIndex advances only when an item is really created, so item names stay consecutive.
        // SetData gets (true,false) for m_Host, (false,true) for m_fHost and (false,false) for
        // viewers.
        int itemIndex = 0;

        // 1.先填充并显示主持人
        ChatRoomMemberItem moderatorItem = CreateChatRoomMemberItem(itemIndex);
        if (null != moderatorItem)
        {
            moderatorItem.SetData(chatRoomInfo.m_Host, true, false);
            ++itemIndex;
        }

        // 2.再填充并显示副主持人
        ChatRoomMemberItem fHostItem = CreateChatRoomMemberItem(itemIndex);
        if (null != fHostItem)
        {
            fHostItem.SetData(chatRoomInfo.m_fHost, false, true);
            ++itemIndex;
        }

        // 3.最后填充并显示观察者
        for (int index = 0; index < chatRoomInfo.m_ViewerList.Count; ++index)
        {
            ChatRoomMember viewer = chatRoomInfo.m_ViewerList[index];
            // Null or invalid viewers are skipped without using up an index.
            if (null != viewer && viewer.IsValid())
            {
                ChatRoomMemberItem viewerItem = CreateChatRoomMemberItem(itemIndex);
                if (null != viewerItem)
                {
                    viewerItem.SetData(viewer, false, false);
                    ++itemIndex;
                }
            }
        }
		
		// Asks the grid to lay out the children just added.
		this.m_ChatRoomViewGrid.repositionNow = true;
    }

    // 创建一个聊天室成员列表项
    private ChatRoomMemberItem CreateChatRoomMemberItem(int index)
    {
		if (null == m_ResItem || null == m_ChatRoomViewGrid)
		{
			return null;
		}
		
		// Each item is parented under the grid and named by its index ("0", "1", ...). Returns
		// null if the prefab or grid is missing, if instantiation fails, or if the prefab has no
		// ChatRoomMemberItem.
		GameObject go = AssetManager.InstantiateObjToParent(m_ResItem, m_ChatRoomViewGrid.gameObject.transform, index.ToString());		
		if (null != go)
		{
			ChatRoomMemberItem memberItem = go.GetComponent<ChatRoomMemberItem>();
			if (null != memberItem)
			{
				return memberItem;
			}
		}
		return null;
    }

    /// <summary>
    /// Currently highlighted item, or null; shared by OnItemClick, OnEnable and OnDisable.
    /// </summary>
    private ChatRoomMemberItem m_CurSelectItem;
}
