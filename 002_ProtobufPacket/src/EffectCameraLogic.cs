using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Camera of the world canvas: effects shown over the whole screen (refine results, gifts, effects
/// the server asks for) are loaded from Resources (Prefab/Effect/id) under it and kept by id, so a
/// second play restarts the same copy. It belongs to the scene and is destroyed with it.
/// </summary>
public class EffectCameraLogic : MonoBehaviour
{
    public delegate void OnLoadSceneEffect(GameObject effectObj, object param);

    private static EffectCameraLogic m_Instance = null;
    public static EffectCameraLogic Instance()
    {
        return m_Instance;
    }

    private Dictionary<int, GameObject> m_SceneEffects = new Dictionary<int, GameObject>();

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    /// <summary>
    /// Plays the effect under parent (this camera when null); delLoad gets the effect object and
    /// param once it is shown, or null when the effect has no prefab.
    /// </summary>
    public void PlaySceneEffect(int nEffectID, OnLoadSceneEffect delLoad, Transform parent = null, object param = null)
    {
        GameObject effectObj;
        if (!m_SceneEffects.TryGetValue(nEffectID, out effectObj) || null == effectObj)
        {
            effectObj = AssetManager.LoadObjAndBindToParent(BundleTask.GetTypePath(BundleTask.BundleType.EFFECT) + nEffectID, null != parent ? parent : transform, nEffectID.ToString());
            if (null != effectObj)
            {
                m_SceneEffects[nEffectID] = effectObj;
            }
            else
            {
                m_SceneEffects.Remove(nEffectID);
            }
        }
        if (null != effectObj)
        {
            // Turned off and on again so the effect starts from its beginning.
            effectObj.SetActive(false);
            effectObj.SetActive(true);
        }
        if (null != delLoad)
        {
            delLoad(effectObj, param);
        }
    }

    /// <summary>
    /// Stops the effect: bDestroy removes it, otherwise it is hidden and kept for the next play.
    /// </summary>
    public void StopSceneEffect(int nEffectID, bool bDestroy)
    {
        GameObject effectObj;
        if (!m_SceneEffects.TryGetValue(nEffectID, out effectObj))
        {
            return;
        }
        if (bDestroy || null == effectObj)
        {
            m_SceneEffects.Remove(nEffectID);
            if (null != effectObj)
            {
                Destroy(effectObj);
            }
        }
        else
        {
            effectObj.SetActive(false);
        }
    }
}
