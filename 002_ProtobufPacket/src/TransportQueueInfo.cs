/*
 * Shows the player's position in a transfer queue. The static call formats the message into a
 * static string and opens the window. The open callback writes that message to the instance
 * registered while the window is enabled. The cancel button sends a cancel packet and then closes
 * the window.
 */
using Games.Item;
using Games.Table;
using UnityEngine;

public class TransportQueueInfo : MonoBehaviour
{
    public UILabel m_TransportInfo;

    private static string m_strQueueInfo = string.Empty;

    private static TransportQueueInfo m_instance = null;

    public static TransportQueueInfo Instance()
    {
        return m_instance;           
    }
    
    /// <summary>
    /// The instance is registered in OnEnable and cleared in OnDisable, so Instance() is null
    /// whenever the window is disabled.
    /// </summary>
    void OnEnable()
    {
        m_instance = this;
    }

    void OnDisable()
    {
        m_instance = null;
    }

    public static void ShowTransportQueueInfoTool(int nQueueIndex, int nQueueSize)
    {
        // The position and the queue size are formatted into the dictionary text now, so the
        // callback only copies the finished string.
        m_strQueueInfo = StrDictionary.GetClientDictionaryString("#{8482}", nQueueIndex, nQueueSize);
        UIManager.ShowUI(UIInfo.TransportQueueMessage, OnShowTransportQueueInfo);
    }

    public static void OnShowTransportQueueInfo(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (Instance() != null)
        {
            Instance().UpdateTransportQueueInfo(m_strQueueInfo);
        }
    }

    public void UpdateTransportQueueInfo(string strQueueInfo)
    {
        m_TransportInfo.text = strQueueInfo;
    }

    public void OnCancelBtnClick()
    {
        CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE_PAK PkgDest = new CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE_PAK();
        PkgDest.SendPacket();

        CloseWindow();
    }

    /// <summary>
    /// Clears the stored text along with closing, so a later open does not show the old position.
    /// </summary>
    static void CloseWindow()
    {
        m_strQueueInfo = string.Empty;
        UIManager.CloseUI(UIInfo.TransportQueueMessage);
    }
}
