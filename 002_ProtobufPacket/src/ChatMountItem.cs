/*
 * Chat item showing a mount icon. Clicking it opens the mount tooltip for the stored mount id.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;

public class ChatMountItem : MonoBehaviour
{
    public UISprite m_Quality = null;
    public UISprite m_Icon = null;

    private int m_MountBaseId;

    /// <summary>
    /// Only stores the id and sets the icon; m_Quality is left as it is.
    /// </summary>
    public void Init_ChatMountItem(int nMountBaseId, string atlasName, string iconName)
    {
        m_MountBaseId = nMountBaseId;
        Item.SetIcon(m_Icon, atlasName, iconName);
    }

    public void OnClickChatMountItem()
    {
        MountTipsController.ShowMountToolTip(m_MountBaseId, MountTipsController.ShowType.ChatLink);
    }
}
