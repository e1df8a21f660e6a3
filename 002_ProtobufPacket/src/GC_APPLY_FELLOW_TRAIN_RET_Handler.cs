/*
 * Hides the pet training window's training data when the reply arrives and that window exists.
 */
using ProtobufPacket;

public class GC_APPLY_FELLOW_TRAIN_RET_Handler
{
    public static void ReceivePacket(GC_APPLY_FELLOW_TRAIN_RET packet)
    {
        if (packet == null)
            return;

        if (PetWindow_Train.Instance() != null)
        {
            PetWindow_Train.Instance().HideTrainData();
        }
    }
}
