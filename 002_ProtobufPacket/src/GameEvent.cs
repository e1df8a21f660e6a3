using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// Something to do later, handed to the EventSystem: what (EventID), with which numbers, and
/// whether to wait DelayTime seconds first.
/// </summary>
public class GameEvent
{
    public EVENT_DEFINE EventID = EVENT_DEFINE.EVENT_INVALID;
    public bool IsDelay = false;
    public float DelayTime = 0f;
    private List<int> m_IntParams = new List<int>();

    public GameEvent()
    {
    }

    public GameEvent(EVENT_DEFINE eventID)
    {
        EventID = eventID;
    }

    public void Reset()
    {
        EventID = EVENT_DEFINE.EVENT_INVALID;
        IsDelay = false;
        DelayTime = 0f;
        m_IntParams.Clear();
    }

    public void AddIntParam(int param)
    {
        m_IntParams.Add(param);
    }

    /// <summary>
    /// The index-th number added, -1 when there is none.
    /// </summary>
    public int GetIntParam(int index)
    {
        return (index >= 0 && index < m_IntParams.Count) ? m_IntParams[index] : -1;
    }
}
