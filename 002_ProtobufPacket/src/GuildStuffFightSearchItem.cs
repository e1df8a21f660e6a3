/*
 * One clickable row in a search list. It shows a label and, when clicked, hands its stored X and Z
 * position back to the window that created it. InitData must run before any click, because the
 * click uses the window reference that InitData stores.
 */
using UnityEngine;
using Games.LogicObj;

public class GuildStuffFightSearchItem : MonoBehaviour
{
    public UILabel labelItem;

    //回调通知
    GuildStuffFightActiveWindow m_activeWindow;
    float m_posX;
    float m_posZ;

    //-------------------------------------------------
    public void InitData(GuildStuffFightActiveWindow activeWindow, string showName, float posX, float posZ)
    {
        m_activeWindow = activeWindow;
        m_posX         = posX;
        m_posZ         = posZ;

        // Each "#r" in the name becomes a line break in the label.
        labelItem.text = showName.Replace("#r", "\n");
    }
    //-------------------------------------------------
    public void OnClickItem()
    {
        m_activeWindow.OnClickSearchItem(m_posX, m_posZ);
    }
}
