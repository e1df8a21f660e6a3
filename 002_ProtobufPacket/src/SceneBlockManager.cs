using System.Collections.Generic;
using Games.Table;
using UnityEngine;

/// <summary>
/// Big scenes come in blocks (SceneBlockInfo: a grid of WidthCount x HeightCount blocks of
/// BlockWidth x BlockHeight): only the block the main player stands in and its neighbours are
/// loaded, and the others let go as the player moves.
/// </summary>
public class SceneBlockManager
{
    private Tab_SceneBlockInfo m_BlockInfo = null;
    private int m_SceneResID = -1;
    private int m_CurBlockX = -1;
    private int m_CurBlockZ = -1;
    private Dictionary<int, GameObject> m_LoadedBlocks = new Dictionary<int, GameObject>();

    /// <summary>
    /// A scene without a SceneBlockInfo row is whole and loads no blocks.
    /// </summary>
    public void InitSceneBlockInfo(int sceneResID)
    {
        m_SceneResID = sceneResID;
        m_BlockInfo = TableManager.GetSceneBlockInfoByID(sceneResID, 0);
        m_CurBlockX = -1;
        m_CurBlockZ = -1;
        m_LoadedBlocks.Clear();
    }

    public void UpdateLoadSceneBlock(Vector3 pos)
    {
        if (null == m_BlockInfo || m_BlockInfo.BlockWidth <= 0 || m_BlockInfo.BlockHeight <= 0)
        {
            return;
        }
        int blockX = Mathf.Clamp((int)(pos.x / m_BlockInfo.BlockWidth), 0, m_BlockInfo.WidthCount - 1);
        int blockZ = Mathf.Clamp((int)(pos.z / m_BlockInfo.BlockHeight), 0, m_BlockInfo.HeightCount - 1);
        if (blockX == m_CurBlockX && blockZ == m_CurBlockZ)
        {
            return;
        }
        m_CurBlockX = blockX;
        m_CurBlockZ = blockZ;

        List<int> keep = new List<int>();
        for (int x = blockX - 1; x <= blockX + 1; x++)
        {
            for (int z = blockZ - 1; z <= blockZ + 1; z++)
            {
                if (x < 0 || z < 0 || x >= m_BlockInfo.WidthCount || z >= m_BlockInfo.HeightCount)
                {
                    continue;
                }
                int key = z * m_BlockInfo.WidthCount + x;
                keep.Add(key);
                if (!m_LoadedBlocks.ContainsKey(key))
                {
                    string name = m_SceneResID + "_" + x + "_" + z;
                    m_LoadedBlocks.Add(key, AssetManager.LoadObj("Scene/Block/" + name, name));
                }
            }
        }
        foreach (int key in new List<int>(m_LoadedBlocks.Keys))
        {
            if (!keep.Contains(key))
            {
                if (null != m_LoadedBlocks[key])
                {
                    GameObject.Destroy(m_LoadedBlocks[key]);
                }
                m_LoadedBlocks.Remove(key);
            }
        }
    }
}
