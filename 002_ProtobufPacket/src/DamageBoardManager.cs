using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool of the numbers that float over characters (damage, healing, experience): made ahead
/// when a scene is entered, so a fight does not wait on loading them. They belong to the scene and
/// go with it.
/// </summary>
public class DamageBoardManager
{
    private const string DamageBoardPath = "Prefab/Logic/DamageBoard";
    private const int PreloadCount = 10;
    private static List<GameObject> m_Pool = new List<GameObject>();

    public static void PreloadDamageBoard()
    {
        // Boards of the scene left behind are gone.
        m_Pool.RemoveAll(board => board == null);
        while (m_Pool.Count < PreloadCount)
        {
            GameObject board = AssetManager.LoadObj(DamageBoardPath, "DamageBoard");
            if (null == board)
            {
                return;
            }
            board.SetActive(false);
            m_Pool.Add(board);
        }
    }

    /// <summary>
    /// A board to show (active); null when none can be made.
    /// </summary>
    public static GameObject GetDamageBoard()
    {
        m_Pool.RemoveAll(board => board == null);
        if (m_Pool.Count == 0)
        {
            PreloadDamageBoard();
        }
        if (m_Pool.Count == 0)
        {
            return null;
        }
        GameObject result = m_Pool[m_Pool.Count - 1];
        m_Pool.RemoveAt(m_Pool.Count - 1);
        result.SetActive(true);
        return result;
    }

    public static void RecycleDamageBoard(GameObject board)
    {
        if (null == board)
        {
            return;
        }
        board.SetActive(false);
        m_Pool.Add(board);
    }
}
