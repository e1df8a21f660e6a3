/*
 * One server group tab: it shows the group name, switches between normal and highlight sprites,
 * and reports clicks to the ServerChooseWindow with its own GameObject.
 */
using UnityEngine;

public class ServerGroupItem : MonoBehaviour
{
    public UILabel labelName;

    public GameObject sprNormal;
    public GameObject sprHighlight;

    private ServerChooseWindow m_serverChooseWindow;

    public void InitData(ServerChooseWindow parentWindow, string name)
    {
        m_serverChooseWindow = parentWindow;
        labelName.text = name;
    }

    public void Highlight(bool bHighlight)
    {
        // After this call exactly one of the two sprites is active.
        sprNormal.SetActive(!bHighlight);
        sprHighlight.SetActive(bHighlight);
    }

    public void OnClickItem()
    {
        if (null != m_serverChooseWindow)
        {
            m_serverChooseWindow.OnGroupItemClick(gameObject);
        }
    }
}
