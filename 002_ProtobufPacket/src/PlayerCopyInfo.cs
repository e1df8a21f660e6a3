using ProtobufPacket;

/// <summary>
/// Asks the server for a copy of another player's role information, the same view the other-role
/// window shows, and remembers whose it asked for until the answer comes.
/// </summary>
public class PlayerCopyInfo
{
    public ulong AskedGuid = ulong.MaxValue;

    public void AskCopyPlayerInfo(ulong guid)
    {
        AskedGuid = guid;
        CG_ASKOTHEROLE_VIEWINFO_PAK packet = new CG_ASKOTHEROLE_VIEWINFO_PAK();
        packet.data.roleguid = guid;
        packet.SendPacket();
    }
}
