/*
 * Trigger that sends a FeiTian scene-change request when the main player comes within ActiveRadius
 * of this object. It acts only while a target scene id has been set through InitTarPoint or
 * TarSceneID. That id is static, so every instance shares it, and destroying any instance clears
 * it. After a request the trigger stays idle for 3 seconds so standing in range doesn't resend on
 * every physics step. Static helpers read the teleport table for whether a scene has a FeiTian
 * point and for its X and Z coordinates.
 */
using UnityEngine;
using Games.Item;
using Games.Chat;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;

public class TeleportFeiTian : MonoBehaviour
{
    /// <summary>
    /// Inclusive distance in world units: the check uses &lt;=.
    /// </summary>
    public int ActiveRadius = 3;
    /// <summary>
    /// Any value of -1 or below means no pending target, and FixedUpdate returns immediately.
    /// </summary>
    private static int m_nTarSceneID = -1;
    
    private float m_fLastInvaildTime;
    private Transform m_MainPlayerTransform;
    private Transform m_TeleportTransform;
    private bool m_bValid = true;
    
    public static int TarSceneID
    {
        get
        {
            return m_nTarSceneID;
        }
        set
        {
            m_nTarSceneID = value;
        }
    }

    public static void InitTarPoint(int nTarSceneID)
    {
        m_nTarSceneID = nTarSceneID;
    }
    
    public static void CleanTarPoint()
    {
        m_nTarSceneID = -1;
    }
    
    private void Start()
    {
        if (null == m_TeleportTransform)
        {
        	m_TeleportTransform = this.transform;	
        }
    }
    
    private void OnDestroy()
    {
        CleanTarPoint();
    }
    
    private void FixedUpdate()
    {
        // 如果没有目的ID，表明没有需要跳转的地点，直接返回
        if (m_nTarSceneID <= -1)
        {
            return;
        }
        
        // 如果接近目标传送门后连续请求传送，则短时间无效。 小于3秒则无效。
        if (!m_bValid)
        {
            // 如果3秒后仍然无法传送，恢复传送点有效性
            if ((Time.time - m_fLastInvaildTime) < 3.0f)
            {
                return ;
            }
            else
            {
                m_bValid = true;
            }
        }
        
        // The player's transform is cached once found. Until a main player exists, each step
        // returns here.
        if (null == m_MainPlayerTransform)
        {
            if (null != ObjManager.MainPlayer)
            {
                m_MainPlayerTransform = ObjManager.MainPlayer.transform;      		
            }
            
            if (null == m_MainPlayerTransform)
            {
                return ;
            }
        }

        if ((null != ObjManager.MainPlayer) 
            && (Vector3.Distance(m_MainPlayerTransform.position, m_TeleportTransform.position) <= ActiveRadius))
        {
            SendChangeScene();
            Invoke("TeleportFeiTian.CleanTarPoint", 10.0f);
            // Starts the idle window checked above: a request at time 10.0 blocks further sends
            // until time 13.0.
            m_bValid = false;
            m_fLastInvaildTime = Time.time;
        }
    }
    
    private void SendChangeScene()
    {
        if (GameManager.AutoSearch && GameManager.AutoSearch.IsAutoSearching)
        {
            GameManager.AutoSearch.RemoveAllPointInScene(GameManager.RunningScene);
        }
        
        CG_REQ_CHANGE_SCENE_FEITIAN_PAK Pak= new CG_REQ_CHANGE_SCENE_FEITIAN_PAK();
        // Sends whatever static target is current at this moment, shared across instances.
        Pak.data.tarSceneID = TarSceneID;
        Pak.SendPacket();
    }
    
    public static bool IsCanFeiTian(int nSceneID)
    {
        Tab_TeleportFeiTian teleportFT = TableManager.GetTeleportFeiTianByID(nSceneID, 0);
        if (teleportFT != null)
            return true;
        return false;
    }

    /// <summary>
    /// Returns 0 when the scene has no row, which looks the same as a real 0 coordinate;
    /// IsCanFeiTian tells the two apart. GetFeiTianPosZ behaves the same way.
    /// </summary>
    public static float GetFeiTianPosX(int nSceneID)
    {
        Tab_TeleportFeiTian teleportFT = TableManager.GetTeleportFeiTianByID(nSceneID, 0);
        if (teleportFT != null)
            return teleportFT.TelePosX;
        return 0.0f;
    }

    public static float GetFeiTianPosZ(int nSceneID)
    {
        Tab_TeleportFeiTian teleportFT = TableManager.GetTeleportFeiTianByID(nSceneID, 0);
        if (teleportFT != null)
            return teleportFT.TelePosZ;
        return 0.0f;
    }

    /// <summary>
    /// 是否帮派场景，因为帮派id介于1000~1249，需要做特殊处理
    /// </summary>
    public static bool IsGuildScene(int nSceneID)
    {
        // Both bounds are inclusive: 1000 and 1249 return true, and 1250 returns false.
        if (nSceneID >= 1000 && nSceneID <= 1249)
            return true;
        return false;
    }
}
