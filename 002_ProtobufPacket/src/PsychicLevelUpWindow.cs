using UnityEngine;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Psychic cultivation panel: one PsychicLevelItem per level of a psychic, following NextPsychic
/// from the given table id; clicking a level shows that level in the tips panel.
/// </summary>
public class PsychicLevelUpWindow : MonoBehaviour
{
    public UIGrid m_LevelGrid;
    public PsychicLevelItem m_LevelItem;
    public PsychicTips m_PsychicTips;

    public void Init(int nDataId)
    {
        Utils.CleanGrid(m_LevelGrid.gameObject);
        // The visited set stops a table whose NextPsychic loops back.
        HashSet<int> visited = new HashSet<int>();
        int nCurId = nDataId;
        while (!visited.Contains(nCurId))
        {
            Tab_PsychicAttr tabAttr = TableManager.GetPsychicAttrByID(nCurId, 0);
            if (null == tabAttr)
            {
                break;
            }
            visited.Add(nCurId);
            GameObject obj = AssetManager.InstantiateObjToParent(m_LevelItem.gameObject, m_LevelGrid.transform, (visited.Count + 1000).ToString());
            if (null != obj)
            {
                obj.SetActive(true);
                PsychicLevelItem item = obj.GetComponent<PsychicLevelItem>();
                if (null != item)
                {
                    item.Init(nCurId, this);
                }
            }
            nCurId = tabAttr.NextPsychic;
        }
        m_LevelGrid.Reposition();
        gameObject.SetActive(true);
        HandlePsychicLevelItemClick(nDataId);
    }

    public void HandlePsychicLevelItemClick(int nDataId)
    {
        if (null != m_PsychicTips)
        {
            m_PsychicTips.Show(nDataId);
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
