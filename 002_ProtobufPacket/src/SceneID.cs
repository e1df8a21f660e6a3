using System;

public class SceneID
{
    /// <summary>
    /// Both ids start at -1 and keep it until the two-argument constructor sets them.
    /// </summary>
    public Int32 m_SceneClassID = -1;
    public Int32 m_SceneInstID = -1;
    /// <summary>Scene class of the guild stuff fight battle field.</summary>
    public const int LHJN_SCENE_ID = 95;
    private SceneID()
    {
    }
    public SceneID(Int32 classId, Int32 instId)
    {
        m_SceneClassID = classId;
        m_SceneInstID = instId;
    }
}
