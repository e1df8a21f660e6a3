/*
 * Plays a chained lightning effect from a sender character toward a target. The sender plays the
 * effect, and once the effect object loads, the target object id goes to the LightingChain
 * component on it.
 */
using Games.LogicObj;
using Games.GlobeDefine;


public class GC_PLAY_LIANTIAOEFFECT_Handler
{
    int m_nSenderObjId = 0;
    int m_nTargetObjId = 0;
    public static void ReceivePacket(ProtobufPacket.GC_PLAY_LIANTIAOEFFECT packet)
    {
        PlayLightningEffect(packet.ObjID, packet.tarObjID, packet.EffectID);

        return;
    }

    private static void PlayLightningEffect(int senderId, int targetId, int nEffectId)
    {
        // A target id of -1 returns here, before the sender is looked up.
        if (-1 == targetId)
        {
            return;
        }

        Obj_Char senderObj = ObjManager.FindObjCharInScene(senderId);

        if (nEffectId != -1 && (senderObj != null))
        {
            // targetId is passed as the callback param. OnLoadLightningEffect casts it back to
            // int, so it is boxed as an int here.
            senderObj.PlayEffect(nEffectId, OnLoadLightningEffect, null, targetId);
        }
    }

    private static void OnLoadLightningEffect(UnityEngine.GameObject LightningEffect, object param)
    {
        if (LightningEffect != null && param != null)
        {
            LightingChain pChain = LightningEffect.GetComponent<LightingChain>();
            if (pChain != null)
            {
                pChain.InitData((int)param);
            }
        }
    }
}
