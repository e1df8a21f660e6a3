/*
 * Teleport point that asks the main player for an in-scene teleport, by TeleportID, when the
 * player is closer than ActiveRadius. There is no cooldown here, so the request is made on every
 * physics step while the player stays in range. OnLoadNameBoard takes a loaded head-board object,
 * finds its NameBoardOffset/NameBoard child, raises the billboard height and blanks the label.
 */
using System;
using UnityEngine;
using Games.Item;
using Games.Chat;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;

public class TeleportInScene : MonoBehaviour
{
    private GameObject m_HeadInfoBoard = null;
    public GameObject HeadInfoBoard
    {
        get{return m_HeadInfoBoard;}
    }
    
    private GameObject m_NameBoard = null;
    /// <summary>
    /// Stays -1 until the owner assigns it, and is passed unchanged to ReqTeleportInScene.
    /// </summary>
    private int m_nTeleportID = -1;
    /// <summary>
    /// Compared with strict &lt;, unlike TeleportFeiTian's inclusive &lt;=.
    /// </summary>
    private int m_nActiveRadius = 3;
    
    private Transform m_TeleportTransform;
    private Transform m_MainPlayerTransform;
    
    #region getter and setter
    public int TeleportID
    {
        get 
        {
            return m_nTeleportID;
        }
        set
        {
            m_nTeleportID = value;
        }
    }
    
    public int ActiveRadius
    {
        get
        {
            return m_nActiveRadius;
        }
        set
        {
            m_nActiveRadius = value;
        }
    }
    
    #endregion
    
    #region methods
    void InitNameBoard()
    {
    }
    
    /// <summary>
    /// Each lookup is null-checked, so a board missing either child still gets its billboard height
    /// set.
    /// </summary>
    private void OnLoadNameBoard(GameObject objNameBoard)
    {
        m_HeadInfoBoard = objNameBoard;
        if (null != m_HeadInfoBoard)
        {
            Transform tr = m_HeadInfoBoard.transform.FindChild("NameBoardOffset");
            if (tr != null)
            {
                Transform trNameBoard = tr.FindChild("NameBoard");
                if (null != trNameBoard)
                {
                    m_NameBoard = trNameBoard.gameObject;
                }
            }
            
            //设置头顶Level的高度
            BillBoard bb = m_HeadInfoBoard.GetComponent<BillBoard>();
            if (null != bb)
            {
                // Sets the Normal-type billboard height offset to 4.0.
                bb.SetHeightRefix(NameBoardRefixType.Normal, 4.0f);
            }
        }

        if (null != m_NameBoard)
        {
            UILabel nameBoardLabel = m_NameBoard.GetComponent<UILabel>();
            if (null != nameBoardLabel)
            {
                // Blanks the name label, so the board shows no text.
                nameBoardLabel.text = String.Empty;           		
            }
        }
    }
    #endregion
    
    #region MonoBehaviour
    private void Start()
    {
        InitNameBoard();
        
        if (null == m_TeleportTransform)
        {
        	m_TeleportTransform = this.transform;	
        }
    }
    
    private void FixedUpdate()
    {
        // A missing transform is cached and the step ends without any distance check.
        if (null == m_TeleportTransform)
        {
            m_TeleportTransform = this.transform;
            return ;
        }
        
        // The step that first caches the player's transform does no distance test; checking starts
        // on the next step.
        if (null == m_MainPlayerTransform)
        {
            if (null != ObjManager.MainPlayer)
            {
                m_MainPlayerTransform = ObjManager.MainPlayer.ObjTransform;
            }
        }
        else
        {
            if ((Vector3.Distance(m_TeleportTransform.position, m_MainPlayerTransform.position) < m_nActiveRadius) 
                && (null != ObjManager.MainPlayer))
            {
                ObjManager.MainPlayer.ReqTeleportInScene(m_nTeleportID);
            }
        }
    }
    #endregion
}
