using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Wall vision on the main camera: while it is on, each of the scene's occluders standing between
/// the camera and the main player (within m_fRadius of the line between them) is hidden, and shown
/// again once it no longer blocks the view. Turning it off, or StopAllEff on a scene change, shows
/// every hidden occluder again.
/// </summary>
public class TransparentController : MonoBehaviour
{
    public List<GameObject> m_Occluders = new List<GameObject>();
    public float m_fRadius = 1.0f;

    private bool m_bOpen = true;
    private List<GameObject> m_HiddenObjs = new List<GameObject>();

    void Start()
    {
        m_bOpen = PlayerPreferenceData.SystemWallVisionEnable;
    }

    void Update()
    {
        if (!m_bOpen || null == ObjManager.MainPlayer)
        {
            return;
        }
        Vector3 from = transform.position;
        Vector3 to = ObjManager.MainPlayer.Position;
        for (int i = 0; i < m_Occluders.Count; i++)
        {
            GameObject occluder = m_Occluders[i];
            if (null == occluder)
            {
                continue;
            }
            bool bBlock = IsBetween(from, to, occluder.transform.position);
            bool bHidden = m_HiddenObjs.Contains(occluder);
            if (bBlock && !bHidden)
            {
                occluder.SetActive(false);
                m_HiddenObjs.Add(occluder);
            }
            else if (!bBlock && bHidden)
            {
                occluder.SetActive(true);
                m_HiddenObjs.Remove(occluder);
            }
        }
    }

    /// <summary>
    /// True when pos projects onto the segment from-to strictly between its ends and lies within
    /// m_fRadius of it.
    /// </summary>
    bool IsBetween(Vector3 from, Vector3 to, Vector3 pos)
    {
        Vector3 line = to - from;
        float fLenSqr = line.sqrMagnitude;
        if (fLenSqr <= 0f)
        {
            return false;
        }
        float t = Vector3.Dot(pos - from, line) / fLenSqr;
        if (t <= 0f || t >= 1f)
        {
            return false;
        }
        Vector3 closest = from + line * t;
        return (pos - closest).sqrMagnitude <= m_fRadius * m_fRadius;
    }

    public void OnTransparentSwitch(bool bOpen)
    {
        m_bOpen = bOpen;
        if (!bOpen)
        {
            StopAllEff();
        }
    }

    public void StopAllEff()
    {
        foreach (GameObject obj in m_HiddenObjs)
        {
            if (null != obj)
            {
                obj.SetActive(true);
            }
        }
        m_HiddenObjs.Clear();
    }
}
