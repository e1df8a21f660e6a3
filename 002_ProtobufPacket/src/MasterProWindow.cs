using UnityEngine;

/// <summary>
/// Promoted (pro) apprentice window of the mentor: one slot per pro apprentice place
/// (MasterData.MaxProApprenticeNum) showing the apprentice in it or the time until the place is
/// free again, and a list of the mentor's apprentices to pick one for an empty place. The slots
/// are redrawn when the server adds or cancels a pro apprentice or a place's cooldown ends.
/// Instance() is set only while the window is shown.
/// </summary>
public class MasterProWindow : MonoBehaviour
{
    private static MasterProWindow m_Instance = null;
    public static MasterProWindow Instance()
    {
        return m_Instance;
    }

    public MasterProApprenticeItem[] m_ProApprenticeItems;
    public GameObject m_ChooseRoot;
    public UIGrid m_ChooseGrid;
    public MasterInfoItem m_ChooseItem;

    void OnEnable()
    {
        m_Instance = this;
        m_ChooseRoot.SetActive(false);
        UpdateProApprentice();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    void UpdateProApprentice()
    {
        for (int i = 0; i < m_ProApprenticeItems.Length && i < MasterData.MaxProApprenticeNum; i++)
        {
            m_ProApprenticeItems[i].Init(i);
        }
    }

    public void HandleProApprenticeAdd()
    {
        m_ChooseRoot.SetActive(false);
        UpdateProApprentice();
    }

    public void HandleProApprenticeCancel()
    {
        UpdateProApprentice();
    }

    public void HandleProApprenticeCDOver()
    {
        UpdateProApprentice();
    }

    /// <summary>
    /// An empty place was clicked: lists the apprentices that are not pro apprentices yet.
    /// </summary>
    public void HandleProApprenticeItemAddProClick()
    {
        m_ChooseRoot.SetActive(true);
        Utils.CleanGrid(m_ChooseGrid.gameObject);
        ulong[] apprentices = MasterData.MyMasterData.m_ApprenticeGUID;
        for (int i = 0; i < apprentices.Length; i++)
        {
            ulong guid = apprentices[i];
            if (guid == ulong.MaxValue || MasterData.IsMyProApprentice(guid))
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_ChooseItem.gameObject, m_ChooseGrid.transform, (i + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            MasterInfoItem item = obj.GetComponent<MasterInfoItem>();
            if (null != item)
            {
                item.InitAsReal(guid, "official");
                item.UpdateAddProBtnShow(true);
            }
        }
        m_ChooseGrid.Reposition();
    }

    /// <summary>
    /// An apprentice was picked for the empty place: CG_MASTER_PROAPPRENTICE_ADD asks for it and
    /// the list closes; the server's GC_MASTER_PROAPPRENTICE_ADD fills the place.
    /// </summary>
    public void HandleChooseProApprenItemClick(ulong guid)
    {
        CG_MASTER_PROAPPRENTICE_ADD_PAK packet = new CG_MASTER_PROAPPRENTICE_ADD_PAK();
        packet.data.ApprenticeGuid = guid;
        packet.SendPacket();
        m_ChooseRoot.SetActive(false);
    }

    public void OnCloseChoose()
    {
        m_ChooseRoot.SetActive(false);
    }
}
