/// <summary>
/// Applies synced gene data, then signals a gene-level change to listeners.
/// </summary>
public class GC_GENE_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GENE_SYNC packet)
    {
        GameManager.PlayerDataPool.GeneInfo.HandlePacket(packet);
        PlayerData.OnGeneLevelChange();
    }
}
