public class GC_GUILD_RET_DRAGON_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_RET_DRAGON_LIST packet)
    {
        // The list is kept and drawn by GuildZhulongLogic.
        GuildZhulongLogic.ReciveRetListPacket(packet);
    }
}
