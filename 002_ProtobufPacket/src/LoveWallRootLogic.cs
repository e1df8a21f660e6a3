using UnityEngine;

/// <summary>
/// Root of the love wall. It holds the item template the find and look panels copy for each result,
/// and whether the wall has asked the server for its lists yet this session.
/// </summary>
public class LoveWallRootLogic : MonoBehaviour
{
    private static LoveWallRootLogic m_Instance = null;
    public static LoveWallRootLogic Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// True until the look panel has made its first, unfiltered request.
    /// </summary>
    public static bool m_FirstOpen = true;

    public LoveWallItem m_StandardItem;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }
}
