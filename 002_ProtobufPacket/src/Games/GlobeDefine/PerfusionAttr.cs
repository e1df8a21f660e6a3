/*
 * Pairs an attribute id with its current level; both properties read and write private fields
 * without checks.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
public class PerfusionAttr
{
    public PerfusionAttr() { }

    public int AttrId
    {
        get { return m_AttrId; }
        set { m_AttrId = value; }
    }

    public int CurLevel
    {
        get { return m_Level; }
        set { m_Level = value; }
    }

    private int m_AttrId;
    private int m_Level;
}
}
