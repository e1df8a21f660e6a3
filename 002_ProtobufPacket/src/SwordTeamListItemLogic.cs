/*
 * One row of the team list. Rows are built through CreateItem, which clones a template under the
 * grid and links the row back to the list panel. InitSwordTeamListItem then fills the labels and
 * stores the preview info that the list reads back when joining or viewing a team. A click on the
 * row is passed to the parent, which owns the selection and calls SetSelectState.
 */
using UnityEngine;

using Games.GlobeDefine;
using Games.LogicObj;
using Games;

public class SwordTeamListItemLogic : MonoBehaviour
{
    public GameObject               m_NormalJiBk;
    public GameObject               m_NormalOuBk;
    public UILabel                  m_SwordTeamName;
    public UILabel                  m_CurMemberNum;
    public UILabel                  m_SwordTeamCombat;
    public GameObject               m_Press;
    private SwordTeamListLogic      m_Parent;
    private SwordTeamPreviewInfo    m_SwordTeamInfo = new SwordTeamPreviewInfo();

    public SwordTeamPreviewInfo PreviewInfo
    {
        get
        {
            return m_SwordTeamInfo;
        }
    }

    /// <summary>
    /// Returns null when any argument is null or cloning fails, and also when the clone has no
    /// component of this type; the clone is named with the given string.
    /// </summary>
    public static SwordTeamListItemLogic CreateItem(GameObject grid, GameObject resItem, string name, SwordTeamListLogic parent)
    {
        if (null == resItem || null == grid || null == parent)
        {
            return null;
        }
        
        GameObject listItem = AssetManager.InstantiateObjToParent(resItem, grid.transform, name);
        
        if(null != listItem)
        {
            SwordTeamListItemLogic teamItem = listItem.GetComponent<SwordTeamListItemLogic>();
            if (null != teamItem)
            {
                teamItem.SetParent(parent);
            }
            
            return teamItem;
        }
        
        return null;
    }
    
    void SetParent(SwordTeamListLogic parent)
    {
        m_Parent = parent;
    }
    
    public void InitSwordTeamListItem(int nId, SwordTeamPreviewInfo info)
    {
        UpdateNomalBK(nId);
        // Replaces the empty default info, so PreviewInfo describes this team from here on.
        m_SwordTeamInfo = info;
        m_SwordTeamName.text = info.SwordTeamName;
        m_CurMemberNum.text = StrDictionary.GetClientDictionaryString("#{2241}", info.SwordTeamCurMemberNum);
        m_SwordTeamCombat.text = StrDictionary.GetClientDictionaryString("#{2242}", info.SwordTeamCombatValue);
    }

    public void SetSelectState(bool bSelect)
    {
        if (bSelect)
        {
            m_Press.SetActive(true);
        }
        else
        {
            m_Press.SetActive(false);
        }
    }
    
    public void OnItemSelect()
    {
        if (null != m_Parent)
        {
            m_Parent.OnSelectItem(this);
        }
    }
    
    /// <summary>
    /// Alternates the two backgrounds by row position: even positions show m_NormalOuBk and odd
    /// positions show m_NormalJiBk. The list numbers rows from 1, so its first row uses the odd
    /// background. An unassigned background is skipped.
    /// </summary>
    public void UpdateNomalBK(int pos)
    {
        if (pos % 2 == 0)
        {
            if (m_NormalJiBk)
            {
                m_NormalJiBk.SetActive(false);
            }
            if (m_NormalOuBk)
            {
                m_NormalOuBk.SetActive(true);
            }
        }
        else
        {
            if (m_NormalJiBk)
            {
                m_NormalJiBk.SetActive(true);
            }
            if (m_NormalOuBk)
            {
                m_NormalOuBk.SetActive(false);
            }
        }
    }
}
