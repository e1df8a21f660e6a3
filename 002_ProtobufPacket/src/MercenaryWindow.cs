using UnityEngine;

/// <summary>
/// Mercenary panel of the team window: the hire times left and one row per mercenary offered in
/// PVPData.MercenaryList. Instance() is set only while the panel is shown, so a new list received
/// while it is open is just stored.
/// </summary>
public class MercenaryWindow : MonoBehaviour
{
    private static MercenaryWindow m_Instance = null;
    public static MercenaryWindow Instance()
    {
        return m_Instance;
    }

    public UILabel m_TimesLeftLabel;
    public UIGrid m_ListGrid;
    public UILabel m_ItemTemplate;

    void OnEnable()
    {
        m_Instance = this;
        UpdateList();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateList()
    {
        if (null != m_TimesLeftLabel)
        {
            m_TimesLeftLabel.text = PVPData.MercenaryTimesLeft.ToString();
        }
        if (null == m_ListGrid || null == m_ItemTemplate)
        {
            return;
        }
        Utils.CleanGrid(m_ListGrid.gameObject);
        for (int i = 0; i < PVPData.MercenaryList.Count; i++)
        {
            PVPData.MercenaryInfo info = PVPData.MercenaryList[i];
            GameObject obj = AssetManager.InstantiateObjToParent(m_ItemTemplate.gameObject, m_ListGrid.transform, i.ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            UILabel label = obj.GetComponent<UILabel>();
            if (null != label)
            {
                label.text = string.Format("{0}  {1}  {2}  {3}", info.name, Utils.GetLevelName(info.level), info.com, info.cost);
            }
        }
        m_ListGrid.Reposition();
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
