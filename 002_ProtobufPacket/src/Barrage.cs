/// <summary>
/// One bullet comment of a live show or a watched fight (GC_BARRAGE_RECV). m_speakTime is the
/// client time it arrived.
/// </summary>
public class Barrage
{
    /// <summary>See BARRAGE_TYPE.</summary>
    public int m_barrageType = 0;
    public ulong m_speakerGuid = ulong.MaxValue;
    public string m_speakerName = string.Empty;
    public string m_content = string.Empty;
    public float m_speakTime = 0.0f;
}
