using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Result window of a family activity (UIInfo.FamilyActivityResult), opened when the server sends
/// the result; the window keeps the last result packet.
/// </summary>
public class FamilyActivityResultLogic : MonoBehaviour
{
    private static GC_FAMILYACTIVITY_RESULT m_Result = null;

    public static GC_FAMILYACTIVITY_RESULT Result
    {
        get { return m_Result; }
    }

    public static void InitInfo(GC_FAMILYACTIVITY_RESULT packet)
    {
        if (null == packet)
        {
            return;
        }
        m_Result = packet;
        UIManager.ShowUI(UIInfo.FamilyActivityResult);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.FamilyActivityResult);
    }
}
