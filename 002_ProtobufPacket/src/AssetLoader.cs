using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The persistent object that loads assets and runs coroutines for code that is not a
/// MonoBehaviour. Created on first use and kept across scene loads. Loaded assets stay in its pool
/// until ReleaseBundlePool.
/// </summary>
public class AssetLoader : MonoBehaviour
{
    private static AssetLoader m_Instance = null;
    public static AssetLoader Instance
    {
        get
        {
            if (null == m_Instance)
            {
                GameObject obj = new GameObject("AssetLoader");
                DontDestroyOnLoad(obj);
                m_Instance = obj.AddComponent<AssetLoader>();
            }
            return m_Instance;
        }
    }

    private Dictionary<string, Object> m_BundlePool = new Dictionary<string, Object>();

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
    /// The asset at path, from the pool or else from Resources; null when there is none.
    /// </summary>
    public Object LoadAsset(string path)
    {
        Object asset;
        if (m_BundlePool.TryGetValue(path, out asset) && asset != null)
        {
            return asset;
        }
        asset = Resources.Load(path);
        if (null != asset)
        {
            m_BundlePool[path] = asset;
        }
        return asset;
    }

    public void ReleaseBundlePool()
    {
        m_BundlePool.Clear();
        Resources.UnloadUnusedAssets();
    }
}
