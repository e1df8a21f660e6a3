/*
 * Plays an effect either on the effect-camera canvas or on a character in the scene, chosen by the
 * packet's effect-camera flag. A canvas effect may close the knapsack first, and a character
 * effect is skipped in two special cases.
 */
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;
public class GC_PLAY_EFFECT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAY_EFFECT packet)
    {
        if (packet != null)
        {
            // 在世界画布上播放特效
            if (packet.has_isForEffectCamera && packet.isForEffectCamera)
            {
                // 使用背包道具可以在世界画布上播放特效,需求先关闭背包界面
				if (KnapsackController.Instance() && packet.EffectID == 622)
                {
                    // Only effect id 622 closes the knapsack, and only while the knapsack
                    // controller instance exists.
                    UIManager.CloseUI(UIInfo.Knapsack);
                }
                
                if (EffectCameraLogic.Instance() != null)
                {
                    EffectCameraLogic.Instance().PlaySceneEffect(packet.EffectID, null);
                }
            }
            else
            {
                // The flag must be both present and true for the canvas path. Any other case,
                // including a missing flag, comes here and looks up the character by ObjID.
                Obj_Char objChar = ObjManager.FindObjCharInScene(packet.ObjID);
                if (objChar != null)
                {
                    // 双修,不播放施法特效
                    if (packet.EffectID == 223 && objChar.IsMainPlayer())
                    {
                        return;
                    }

                    // 给玩家创建模型时，也会发这个消息过来，要忽略这个消息
                    if (packet.has_isForCreateObj && packet.isForCreateObj)
                    {
                        return;
                    }

                    // This is reached only when the effect is not 223 on the main player and the
                    // packet is not for object creation.
                    objChar.PlayEffect(packet.EffectID);
                }
            }
        }

        return;
    }
}
