/*
 * Holds the client's second-password state: whether a password is set, today's red-point read
 * state, a force-unlock time value, and three cached type codes, two of which SecPasswordLogic
 * sends with the unlock request.
 */
using UnityEngine;

public class SecPasswordData
{
    bool m_IsTodayRedPointReaded = false;
    double m_ForceLockReleaseDurTime = 0;

    bool m_IsSecPasswordSetted = false;

    /// <summary>
    /// -1 means no code is cached; ClearSetOrUnlockCache returns all three codes to -1 and leaves
    /// the other fields unchanged.
    /// </summary>
    int m_pushType = -1;
    int m_optionType = -1;
    int m_releaseType = -1;

    public bool IsTodayRedPointReaded
    {
        get { return m_IsTodayRedPointReaded; }
        set { m_IsTodayRedPointReaded = value; }
    }

    public double ForceLockReleaseDurTime
    {
        get { return m_ForceLockReleaseDurTime; }
        set { m_ForceLockReleaseDurTime = value; }
    }    

    public bool IsSecPasswordSetted
    {
        get { return m_IsSecPasswordSetted; }
        set { m_IsSecPasswordSetted = value; }
    }

    public int SecpasswordPushType
    {
        get { return m_pushType; }
        set { m_pushType = value; }
    }

    public int SecpasswordOptionType
    {
        get { return m_optionType; }
        set { m_optionType = value; }
    }

    public int SecpasswordReleaseType
    {
        get { return m_releaseType; }
        set { m_releaseType = value; }
    }

    //如果有某项失败，清空所有缓存
    public void ClearSetOrUnlockCache()
    {
        m_pushType = -1;
        m_optionType = -1;
        m_releaseType = -1;
    }
}
