using ProtobufPacket;

/// <summary>
/// Hooks by which the network handlers pass results to whatever window is waiting for them.
/// </summary>
public class GUIData
{
    public delegate void PlayerFindResult(GC_FINDPLAYER packet);

    // Set by the window that asked for a player search (the mail writer); GC_FINDPLAYER_Handler calls it.
    public static PlayerFindResult delPlayerFindResult;
}
