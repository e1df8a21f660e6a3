/*
 * Stops an effect either on the effect-camera canvas or on a character found by object id. It uses
 * the same has-and-true flag check as the play handler.
 */
using Games.LogicObj;

public class GC_REMOVEEFFECT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REMOVEEFFECT packet)
    {
        if (packet != null)
        {
            // 停止世界画布上的特效
            if (packet.has_isForEffectCamera && packet.isForEffectCamera)
            {
                if (EffectCameraLogic.Instance() != null)
                {
                    // The canvas stop passes true as its second argument, while the character stop
                    // passes false.
                    EffectCameraLogic.Instance().StopSceneEffect(packet.effectId, true);
                }
            }
            else
            {
                // A character that is no longer in the scene is silently skipped.
                Obj_Char objChar = ObjManager.FindObjCharInScene(packet.objId);
                if (objChar != null)
                {
                    objChar.StopEffect(packet.effectId, false);
                }
            }
        }
    }
}
