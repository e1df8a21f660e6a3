/// <summary>
/// Applies a gene reset to the gene data, then signals a gene-level change.
/// </summary>
public class GC_GENE_RESET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GENE_RESET packet)
    {
        GameManager.PlayerDataPool.GeneInfo.HandlePacket(packet);
        PlayerData.OnGeneLevelChange();
    }
}
