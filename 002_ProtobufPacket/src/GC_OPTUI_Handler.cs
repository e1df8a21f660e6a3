/*
 * Casts the packet's optType to OptUI.OPTTYPE and asks OptUI to apply it to the indexed UI with
 * the parameter.
 */
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_OPTUI_Handler
{
    static public void ReceivePacket(ProtobufPacket.GC_OPTUI packet)
    {
        OptUI.OperateUI(packet.nIndex, (OptUI.OPTTYPE)packet.optType ,packet.param);
    }
}
