/// <summary>
/// Applies gene experience to the gene data, then raises the gene-level change notification.
/// </summary>
public class GC_GENE_INCEXP_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GENE_INCEXP packet)
    {
        GameManager.PlayerDataPool.GeneInfo.HandlePacket(packet);
        PlayerData.OnGeneLevelChange();
    }
}
