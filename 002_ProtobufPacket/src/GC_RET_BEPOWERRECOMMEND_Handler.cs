using UnityEngine;

public class GC_RET_BEPOWERRECOMMEND_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_BEPOWERRECOMMEND packet)
    {
        // The advice panel asked for this when the check-power window opened; it is filled while
        // the window is still shown.
        GameObject window = GameObject.Find(UIInfo.CheckPowerRoot.name);
        if (null == window)
        {
            return;
        }
        NewCheckPowerController controller = window.GetComponentInChildren<NewCheckPowerController>();
        if (null != controller)
        {
            controller.UpdateInfo(packet);
        }
    }
}
