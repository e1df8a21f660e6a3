using System.Collections;
using System.Collections.Generic;
using Games.Table;
using UnityEngine;

/// <summary>
/// The cutscenes of the active scene, one at a time: a cutscene is a scene object
/// (Prefab/Cutscene/&lt;id&gt;) that plays and then goes away; the main player is held in
/// cutscene mode meanwhile, and the caller is told when it is over. The server also switches off
/// the scene's cutscene trigger areas that have played.
/// </summary>
public class CutsceneManager
{
    public delegate void OnPlayOver(object param);

    private int m_CurCutsceneId = -1;
    private GameObject m_CurCutscene = null;
    private OnPlayOver m_delPlayOver = null;
    private object m_PlayOverParam = null;
    private int m_nPlayCount = 0;
    private List<int> m_DeletedTriggers = new List<int>();

    /// <summary>
    /// The cutscene playing, -1 for none.
    /// </summary>
    public int CurCutsceneId
    {
        get { return m_CurCutsceneId; }
    }

    /// <summary>
    /// Plays a cutscene of the Cutscene table, ending the one playing (whose caller is not told).
    /// A cutscene whose object cannot be loaded is over at once.
    /// </summary>
    public void PlayCutscene(int cutsceneID, OnPlayOver delPlayOver = null, object param = null)
    {
        if (null == TableManager.GetCutsceneByID(cutsceneID, 0))
        {
            LogModule.ErrorLog("no cutscene " + cutsceneID);
            return;
        }
        StopCutscene();
        m_CurCutsceneId = cutsceneID;
        m_delPlayOver = delPlayOver;
        m_PlayOverParam = param;
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.InCutscene = true;
        }
        m_CurCutscene = AssetManager.LoadObj("Prefab/Cutscene/" + cutsceneID, "Cutscene" + cutsceneID);
        AssetLoader.Instance.StartCoroutine(WaitPlayOver(++m_nPlayCount));
    }

    private IEnumerator WaitPlayOver(int playCount)
    {
        while (null != m_CurCutscene && m_CurCutscene.activeSelf)
        {
            yield return null;
        }
        // Another cutscene, or a lost connection, took over meanwhile.
        if (playCount != m_nPlayCount)
        {
            yield break;
        }
        OnPlayOver delPlayOver = m_delPlayOver;
        object param = m_PlayOverParam;
        StopCutscene();
        if (null != delPlayOver)
        {
            delPlayOver(param);
        }
    }

    private void StopCutscene()
    {
        if (m_CurCutsceneId < 0)
        {
            return;
        }
        ++m_nPlayCount;
        if (null != m_CurCutscene)
        {
            GameObject.Destroy(m_CurCutscene);
        }
        m_CurCutscene = null;
        m_CurCutsceneId = -1;
        m_delPlayOver = null;
        m_PlayOverParam = null;
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.InCutscene = false;
        }
    }

    /// <summary>
    /// The connection is gone: the cutscene stops where it is, nobody told.
    /// </summary>
    public void OnConnectLost()
    {
        StopCutscene();
    }

    public void DeleteTrigger(int dynamicAreaID)
    {
        if (!m_DeletedTriggers.Contains(dynamicAreaID))
        {
            m_DeletedTriggers.Add(dynamicAreaID);
        }
    }

    /// <summary>
    /// Whether a trigger area of the scene has played and is off.
    /// </summary>
    public bool IsTriggerDeleted(int dynamicAreaID)
    {
        return m_DeletedTriggers.Contains(dynamicAreaID);
    }
}
