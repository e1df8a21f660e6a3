using System.Collections.Generic;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The way auto-walk follows, point by point, and what to do on arrival.
/// </summary>
public class AutoSearchPath
{
    public List<AutoSearchPoint> AutoSearchPosCache = new List<AutoSearchPoint>();
    /// <summary>
    /// Handed to the EventSystem when the last point is reached; null for nothing.
    /// </summary>
    public GameEvent FinishCallBackEvent = null;
    /// <summary>
    /// Who is walked to (an NPC's name), for the screen to show.
    /// </summary>
    public string AutoSearchTargetName = string.Empty;
}

/// <summary>
/// Auto-walk of the main player, on the GameManager object: walks it to each point of the path in
/// turn, once it is in that point's scene, and fires the path's event at the end.
/// </summary>
public class AutoSearchAgent : MonoBehaviour
{
    // How near (on the ground) counts as arrived.
    private const float ArriveDistance = 1.0f;

    private AutoSearchPath m_Path = null;
    /// <summary>
    /// The last point of the path being walked; null when none is.
    /// </summary>
    public AutoSearchPoint m_EndPointCache = null;

    public AutoSearchPath Path
    {
        get { return m_Path; }
    }

    public bool IsAutoSearching
    {
        get { return null != m_Path; }
    }

    /// <summary>
    /// Replaces any walk under way with one to endPoint.
    /// </summary>
    public void BuildPath(AutoSearchPoint endPoint)
    {
        Stop();
        if (null == endPoint)
        {
            return;
        }
        m_Path = new AutoSearchPath();
        m_Path.AutoSearchPosCache.Add(endPoint);
        m_EndPointCache = endPoint;
    }

    public void Stop()
    {
        if (null != m_Path && null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsMoving)
        {
            ObjManager.MainPlayer.StopMove();
        }
        m_Path = null;
        m_EndPointCache = null;
    }

    /// <summary>
    /// Drops the points in a scene (the player was moved within it by other means); a path left
    /// empty ends without its event.
    /// </summary>
    public void RemoveAllPointInScene(int sceneID)
    {
        if (null == m_Path)
        {
            return;
        }
        m_Path.AutoSearchPosCache.RemoveAll(point => point.SceneID == sceneID);
        if (m_Path.AutoSearchPosCache.Count == 0)
        {
            Stop();
        }
    }

    void Update()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == m_Path || null == mainPlayer)
        {
            return;
        }
        AutoSearchPoint point = m_Path.AutoSearchPosCache[0];
        // A point in another scene waits until the player has gone there.
        if (point.SceneID != GameManager.RunningScene)
        {
            return;
        }
        Vector3 target = new Vector3(point.PosX, mainPlayer.Position.y, point.PosZ);
        if (Vector2.Distance(new Vector2(mainPlayer.Position.x, mainPlayer.Position.z), new Vector2(point.PosX, point.PosZ)) > ArriveDistance)
        {
            if (!mainPlayer.IsMoving)
            {
                mainPlayer.MoveTo(target);
            }
            return;
        }

        m_Path.AutoSearchPosCache.RemoveAt(0);
        if (m_Path.AutoSearchPosCache.Count > 0)
        {
            return;
        }
        GameEvent finishEvent = m_Path.FinishCallBackEvent;
        m_Path = null;
        m_EndPointCache = null;
        if (null != finishEvent)
        {
            Singleton<EventSystem>.GetInstance().PushEvent(finishEvent);
        }
    }
}
