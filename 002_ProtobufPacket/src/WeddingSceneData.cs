using ProtobufPacket;

/// <summary>
/// State of the wedding scene: the wedding config and the running wedding the server sent, and
/// whether the wedding camera mode is on.
/// </summary>
public class WeddingSceneData
{
    private static GC_WEDDING_SYC_CONFIG m_Config = null;
    private static GC_WEDDING_RETINFO m_WeddingInfo = null;
    private static bool m_bWeddingCamera = false;

    public static GC_WEDDING_SYC_CONFIG Config
    {
        get { return m_Config; }
    }

    public static GC_WEDDING_RETINFO WeddingInfo
    {
        get { return m_WeddingInfo; }
    }

    public static bool IsWeddingCameraOn
    {
        get { return m_bWeddingCamera; }
    }

    public static void UpdateConfigFromPacket(GC_WEDDING_SYC_CONFIG packet)
    {
        if (null != packet)
        {
            m_Config = packet;
        }
    }

    public static void UpdateDataFromPacket(GC_WEDDING_RETINFO packet)
    {
        if (null != packet)
        {
            m_WeddingInfo = packet;
        }
    }

    /// <summary>
    /// The server switches the wedding camera mode on (1) and off (0).
    /// </summary>
    public static void ToggleWeddingCamera(bool bOn)
    {
        m_bWeddingCamera = bOn;
    }
}
