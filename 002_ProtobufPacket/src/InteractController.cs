using System.Collections.Generic;
using UnityEngine;
using Games.Table;
using Games.LogicObj;

/// <summary>
/// Interaction window (UIInfo.Interact). ShowType lists the interactions of the CharInteract table
/// to ask the selected player for; ShowCancel shows the running interaction with its end button.
/// </summary>
public class InteractController : UIControllerBase<InteractController>
{
    private const int PlayerObjType = 1;    // objType of a player in CG_REQUEST_INTERACT (2 is an NPC)

    public GameObject m_TypePanel;
    public UIGrid m_TypeGrid;
    public GameObject m_TypeItem;           // button with a label, named by interact id
    public GameObject m_CancelPanel;

    private static bool m_bShowCancel = false;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdatePanel();
    }

    public static void ShowType()
    {
        Open(false);
    }

    public static void ShowCancel()
    {
        Open(true);
    }

    static void Open(bool bCancel)
    {
        m_bShowCancel = bCancel;
        if (null != Instance() && Instance().gameObject.activeInHierarchy)
        {
            Instance().UpdatePanel();
        }
        else
        {
            UIManager.ShowUI(UIInfo.Interact);
        }
    }

    void UpdatePanel()
    {
        m_TypePanel.SetActive(!m_bShowCancel);
        m_CancelPanel.SetActive(m_bShowCancel);
        if (m_bShowCancel)
        {
            return;
        }
        Utils.CleanGrid(m_TypeGrid.gameObject);
        foreach (KeyValuePair<int, List<Tab_CharInteract>> pair in TableManager.GetCharInteract())
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_TypeItem, m_TypeGrid.transform, pair.Key.ToString());
            UILabel label = (null != obj) ? obj.GetComponentInChildren<UILabel>() : null;
            if (null != label)
            {
                label.text = pair.Value[0].Name;
            }
        }
        m_TypeGrid.Reposition();
    }

    /// <summary>
    /// The clicked type button carries the interact id as its name; the request goes to the
    /// selected player.
    /// </summary>
    public void OnClickType(GameObject typeItem)
    {
        int nInteractType;
        if (null == typeItem || !int.TryParse(typeItem.name, out nInteractType))
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer || null == mainPlayer.SelectTarget || !mainPlayer.SelectTarget.IsPlayer())
        {
            return;
        }
        CG_REQUEST_INTERACT_PAK req = new CG_REQUEST_INTERACT_PAK();
        req.data.inviteeServerID = mainPlayer.SelectTarget.ServerID;
        req.data.interactType = nInteractType;
        req.data.objType = PlayerObjType;
        req.SendPacket();
        UIManager.CloseUI(UIInfo.Interact);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.Interact);
    }
}
