/*
 * Shows another player's spirit formations: SetData turns the view-other-role packet into one or
 * more formation records and displays the first. ShowMatrix fills the icons and name labels and
 * lays the icons out on a circle. Clicking an icon lists that spirit's affection and attribute
 * lines. The arrows step through the formations when the packet carries several. ShowMatrix sets
 * m_CurRoleSpiritsMatrix, which the click handler and GetLoveColor read, so a formation must have
 * been shown before an icon click is handled.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;
using Games.GlobeDefine;

public class OtherRoleSpirits : MonoBehaviour
{
    /// <summary>
    /// Radius, in local units, of the circle on which ShowMatrixIcon places the icons.
    /// </summary>
    private const int m_frameR = 176;

    /// <summary>
    /// Slot-indexed and parallel to labelSpiritsName and objSpiritsName. InitData and
    /// ClearCurMatrixIndex index objSpiritsName by this array's length, so objSpiritsName must be
    /// at least as long.
    /// </summary>
    public OtherRoleSpiritsIcon[] spiritsIcons;

    public UILabel[] labelProperties;

    public UILabel[] labelLoves;

    public UILabel[] labelSpiritsName;

    public GameObject objPropRoot;

    public GameObject objLoveRoot;

    public GameObject objMatrixRoot;

    public GameObject[] objSpiritsName;

    public UIGrid gridLove;

    public UIScrollView scrollViewLove;

    public UILabel labelCombatValue;

    public GameObject objLeftArrow;
    public GameObject objRightArrow;

    /// <summary>
    /// One spirit of a formation: its id and level, plus the trained loves and attributes copied
    /// from the packet.
    /// </summary>
    private class RoleSpiritsInfo
    {
        public int id = 0;
        public int level = 0;

        public List<SpiritsTrainLove> loveList = new List<SpiritsTrainLove>();
        public List<SpiritsTrainAttr> attrList = new List<SpiritsTrainAttr>();
    }

    /// <summary>
    /// One formation. spiritsCount is the slot count from the formation table, not the number of
    /// spirits in listSpirirs, so empty slots still get a position on the circle.
    /// </summary>
    private class RoleSpiritsMatrixInfo
    {
        public int matrixId;
        public float combatValue;

        public int spiritsCount;
        public List<RoleSpiritsInfo> listSpirirs = new List<RoleSpiritsInfo>();
    }

    /// <summary>
    /// The formation currently displayed; OnMatrixItemClick and GetLoveColor read its spirit list.
    /// </summary>
    private RoleSpiritsMatrixInfo m_CurRoleSpiritsMatrix;
    /// <summary>
    /// Position of the displayed formation in m_listSpirirsMatrix, moved by the arrow handlers.
    /// </summary>
    private int m_CurRoleSpiritsMatrixIndex;
    private List<RoleSpiritsMatrixInfo> m_listSpirirsMatrix = new List<RoleSpiritsMatrixInfo>();

    /// <summary>
    /// Resets the panel before new data: hides the detail panes and both arrows, drops earlier
    /// formations, clears every icon with id -1 and points back at the first formation.
    /// </summary>
    void InitData()
    {
        objPropRoot.SetActive(false);
        objLoveRoot.SetActive(false);
        objLeftArrow.SetActive(false);
        objRightArrow.SetActive(false);

        m_listSpirirsMatrix.Clear();

        for (int i = 0; i < spiritsIcons.Length; ++i)
        {
            spiritsIcons[i].SetSpiritsData(-1);
            objSpiritsName[i].gameObject.SetActive(false);
        }

        m_CurRoleSpiritsMatrixIndex = 0;
    }

    /// <summary>
    /// Clears the icons and names and deselects all icons when switching formations, but keeps the
    /// formation list and index, unlike InitData.
    /// </summary>
    void ClearCurMatrixIndex()
    {
        for (int i = 0; i < spiritsIcons.Length; ++i)
        {
            spiritsIcons[i].SetSpiritsData(-1);
            objSpiritsName[i].gameObject.SetActive(false);
        }

        objPropRoot.SetActive(false);
        objLoveRoot.SetActive(false);

        for (int i = 0; i < spiritsIcons.Length; ++i)
        {
            spiritsIcons[i].ShowSelectState(false);
        }
    }

    /// <summary>
    /// Reads one of two packet shapes: a non-empty spiritsMatrix list of formations, or the single
    /// matrixID and spiritsData fields. If both are absent, or any formation id is missing from the
    /// table, the whole formation root is hidden and nothing is shown.
    /// </summary>
    public void SetData(ProtobufPacket.GC_RET_VIEWOTHERROLEINFO info)
    {
        InitData();
        if (info.matrixID < 0 && info.spiritsMatrix.Count == 0)
        {
            objMatrixRoot.SetActive(false);
            return;
        }

        if (info.spiritsMatrix.Count > 0)
        {
            for (int j = 0; j < info.spiritsMatrix.Count; ++j)
            {
                Tab_SpiritsMatrix matrixInfo = TableManager.GetSpiritsMatrixByID(info.spiritsMatrix[j].id, 0);
                if (matrixInfo == null)
                {
                    objMatrixRoot.SetActive(false);
                    return;
                }

                RoleSpiritsMatrixInfo matrixdata = new RoleSpiritsMatrixInfo();
                matrixdata.matrixId = info.spiritsMatrix[j].id;
                List<ProtobufPacket.OtherPlayerSpiritsData> listSpirits = info.spiritsMatrix[j].spiritsData;
                for (int i = 0; i < listSpirits.Count; ++i)
                {
                    // Spirits beyond the shortest of the three slot arrays are dropped, so every
                    // stored spirit has an icon, a name label and a name object.
                    if (i >= spiritsIcons.Length || i >= labelSpiritsName.Length || i >= objSpiritsName.Length)
                        break;

                    RoleSpiritsInfo spiritsInfo = new RoleSpiritsInfo();
                    spiritsInfo.id = listSpirits[i].id;
                    spiritsInfo.level = listSpirits[i].level;
                    for (int k = 0; k < listSpirits[i].additionAttrList.Count; ++k)
                    {
                        SpiritsTrainAttr spiritsAttr = new SpiritsTrainAttr(listSpirits[i].additionAttrList[k].attrType,
                            listSpirits[i].additionAttrList[k].attrValue);

                        spiritsInfo.attrList.Add(spiritsAttr);
                    }

                    for (int k = 0; k < listSpirits[i].additionLoveList.Count; ++k)
                    {
                        SpiritsTrainLove spiritsLove = new SpiritsTrainLove(listSpirits[i].additionLoveList[k].loveID,
                            listSpirits[i].additionLoveList[k].attrValue);
                        spiritsInfo.loveList.Add(spiritsLove);
                    }
                    matrixdata.listSpirirs.Add(spiritsInfo);
                }

                matrixdata.spiritsCount = matrixInfo.SpiritsCount;
                // Combat value is computed from the packet's full spirit list and formation
                // attribute levels, not from the capped copy built above.
                matrixdata.combatValue = SpiritsData.GetMatrixCombatValue(info.spiritsMatrix[j].id,
                    listSpirits, info.spiritsMatrix[j].matrixAttrLevels, info.roleviewinfo.profession);
                m_listSpirirsMatrix.Add(matrixdata);
            }
            // The first formation is shown. Only the right arrow is enabled, and only when there
            // is more than one formation; the left arrow stays hidden from InitData because the
            // index starts at 0.
            ShowMatrix(m_listSpirirsMatrix[0]);
            if (m_listSpirirsMatrix.Count > 1)
            {
                objRightArrow.SetActive(true);
            }                
        }
        else
        {
            Tab_SpiritsMatrix matrixInfo = TableManager.GetSpiritsMatrixByID(info.matrixID, 0);
            if (matrixInfo == null)
            {
                objMatrixRoot.SetActive(false);
                return;
            }

            RoleSpiritsMatrixInfo matrixdata = new RoleSpiritsMatrixInfo();
            matrixdata.matrixId = info.matrixID;
            for (int i = 0; i < info.spiritsData.Count; ++i)
            {
                if (i >= spiritsIcons.Length || i >= labelSpiritsName.Length || i >= objSpiritsName.Length)
                    break;

                RoleSpiritsInfo spiritsInfo = new RoleSpiritsInfo();
                spiritsInfo.id = info.spiritsData[i].id;
                spiritsInfo.level = info.spiritsData[i].level;
                for (int k = 0; k < info.spiritsData[i].additionAttrList.Count; ++k)
                {
                    SpiritsTrainAttr spiritsAttr = new SpiritsTrainAttr(info.spiritsData[i].additionAttrList[k].attrType,
                        info.spiritsData[i].additionAttrList[k].attrValue);

                    spiritsInfo.attrList.Add(spiritsAttr);
                }

                for (int k = 0; k < info.spiritsData[i].additionLoveList.Count; ++k)
                {
                    SpiritsTrainLove spiritsLove = new SpiritsTrainLove(info.spiritsData[i].additionLoveList[k].loveID,
                        info.spiritsData[i].additionLoveList[k].attrValue);
                    spiritsInfo.loveList.Add(spiritsLove);
                }
                matrixdata.listSpirirs.Add(spiritsInfo);
            }

            matrixdata.spiritsCount = matrixInfo.SpiritsCount;
            matrixdata.combatValue = SpiritsData.GetMatrixCombatValue(info.matrixID, info.spiritsData, 
                info.matrixAttrLevels, info.roleviewinfo.profession);
            m_listSpirirsMatrix.Add(matrixdata);

            ShowMatrix(matrixdata);
        }
    }

    /// <summary>
    /// Spreads the first count icons evenly on a circle of radius m_frameR and hides the rest. For
    /// count = 4: the step is π/2 and the start is -π/4, so icon 0 sits near (124.5, -124.5) and
    /// icon 1 near (124.5, 124.5). For count = 1 the start is π/2, which puts the single icon at
    /// (0, 176).
    /// </summary>
    private void ShowMatrixIcon(int count)
    {
        if (count == 0)
            return;

        float fDetlaAngle = Mathf.PI * 2.0f / count;
        float beginAngle = -Mathf.PI / 2.0f + fDetlaAngle / 2.0f;

        for (int i = 0; i < spiritsIcons.Length; ++i)
        {
            if (i < count)
            {
                float angle = beginAngle + fDetlaAngle * i;
                float a = Mathf.Cos(angle) * m_frameR;
                float b = Mathf.Sin(angle) * m_frameR;

                spiritsIcons[i].transform.localPosition = new Vector3(a, b, 0);
                spiritsIcons[i].gameObject.SetActive(true);
            }
            else
                spiritsIcons[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// name is the clicked icon's GameObject name, parsed as its slot index, so the icon objects
    /// must be named "0", "1" and so on. Empty slots (id &lt; 0), or slots past the current
    /// formation's spirit list, close the detail panes instead.
    /// </summary>
    public void OnMatrixItemClick(string name)
    {
        int nIndex = -1;
        if (!int.TryParse(name, out nIndex))
            return;

        if (nIndex < 0 || nIndex >= spiritsIcons.Length)
            return;

        int id = spiritsIcons[nIndex].GetSpiritsID();
        if (id < 0 || nIndex >= m_CurRoleSpiritsMatrix.listSpirirs.Count)
        {
            objPropRoot.SetActive(false);
            objLoveRoot.SetActive(false);
            return;
        }

        Tab_Spirits spiritsInfo = TableManager.GetSpiritsByID(id, 0);
        if (spiritsInfo == null)
        {
            objPropRoot.SetActive(false);
            objLoveRoot.SetActive(false);
            return;
        }

        RoleSpiritsInfo roleInfo = m_CurRoleSpiritsMatrix.listSpirirs[nIndex];

        objLoveRoot.SetActive(true);
        objPropRoot.SetActive(true);

        for (int i = 0; i < spiritsIcons.Length; ++i)
        {
            spiritsIcons[i].ShowSelectState(i == nIndex);
        }

        //显示法宝缘分属性
        int index = 0;
        if (GlobeVar.TYPE_INTERNATION != GlobeVar.INTERNATION_TYPE.INTER_CN)
        {
            for (int j = 0; j < labelLoves.Length; ++j)
            {
                labelLoves[j].gameObject.SetActive(false);
            }
        }

        // Table affection descriptions fill the labels from index 0. Trained loves are appended
        // after them, and the remaining labels are hidden. Example: with 2 table descriptions, 1
        // trained love and 5 labels, labels 0–1 show the table text, label 2 the trained love, and
        // labels 3–4 are hidden.
        for (; index < spiritsInfo.getAffectionDescCount() && index < labelLoves.Length; ++index)
        {
            int targetId = spiritsInfo.GetAffectionConditonValuebyIndex(index);
            if (targetId < 0)
                continue;

            labelLoves[index].color = GetLoveColor(targetId);
            labelLoves[index].text = spiritsInfo.GetAffectionDescbyIndex(index);
            labelLoves[index].gameObject.SetActive(true);
        }

        for (int i = 0; i < roleInfo.loveList.Count; ++i)
        {
            SpiritsTrainLove spiritsLove = roleInfo.loveList[i];
            Tab_SpiritsTrainLove tabLove = TableManager.GetSpiritsTrainLoveByID(spiritsLove.loveID, 0);

            if (tabLove != null && index >= 0 && index < labelLoves.Length)
            {
                labelLoves[index].text = string.Format(tabLove.Desc, GlobeVar.GetCombatAttrNameByType(tabLove.AttrType), spiritsLove.attrValue);
                labelLoves[index].gameObject.SetActive(true);
                labelLoves[index].color = GetLoveColor(tabLove.TargetSpirits);
            }

            // index advances even when the table row is missing, so that trained love's label slot
            // is skipped.
            ++index;
        }

        //隐藏多余的缘分属性显示
        for (; index < labelLoves.Length; ++index)
        {
            labelLoves[index].gameObject.SetActive(false);
        }

        //显示法宝属性
        int spiritslevel = roleInfo.level;

        //基础属性
        int j1 = 0;
        // Base attribute values come from the level-up table at position level - 1, so a level-1
        // spirit reads entry 0. Trained attributes follow in the next labels, and any labels left
        // over are hidden.
        for (; j1 < spiritsInfo.getAttrTypeCount() && j1 < labelProperties.Length; ++j1)
        {
            int tableid = spiritsInfo.GetAttrValueIDbyIndex(j1);
            Tab_SpiritsAttrLevelup spiritsAttrLevelUp = TableManager.GetSpiritsAttrLevelupByID(tableid, 0);
            if (spiritsAttrLevelUp == null)
                continue;

            labelProperties[j1].text = GlobeVar.GetCombatAttrNameByType(spiritsInfo.GetAttrTypebyIndex(j1))
                + '+' + spiritsAttrLevelUp.GetAttrValuebyIndex(spiritslevel - 1);
            labelProperties[j1].gameObject.SetActive(true);
        }

        //训练获得的属性
        for (int i = 0; i < roleInfo.attrList.Count; ++i)
        {
            if (j1 >= 0 && j1 < labelProperties.Length)
            {
                labelProperties[j1].text = GlobeVar.GetCombatAttrNameByType(roleInfo.attrList[i].attrType)
                    + '+' + roleInfo.attrList[i].attrValue.ToString();
                labelProperties[j1].gameObject.SetActive(true);
            }
            ++j1;
        }

        for (; j1 < labelProperties.Length; ++j1)
        {
            labelProperties[j1].gameObject.SetActive(false);
        }

        //刷新界面排版
        gridLove.Reposition();
        scrollViewLove.ResetPosition();
    }

    /// <summary>
    /// Colours an affection line brown when its target spirit is in the displayed formation and
    /// gray otherwise.
    /// </summary>
    Color GetLoveColor(int targetID)
    {
        for (int i = 0; i < m_CurRoleSpiritsMatrix.listSpirirs.Count; ++i)
        {
            if (targetID == m_CurRoleSpiritsMatrix.listSpirirs[i].id)
            {
                return new Color(143.0f / 255.0f, 62.0f / 255.0f, 19.0f / 255.0f);
            }
        }

        return Color.gray;
    }

    /// <summary>
    /// Makes matrixInfo the current formation and fills the icons and names, appending the level
    /// name in coloured markup. It then lays the icons out by the table slot count and shows the
    /// formation's combat value.
    /// </summary>
    void ShowMatrix(RoleSpiritsMatrixInfo matrixInfo)
    {
        if (matrixInfo == null)
            return;

        ClearCurMatrixIndex();

        m_CurRoleSpiritsMatrix = matrixInfo;
        for (int i = 0; i < matrixInfo.listSpirirs.Count; ++i)
        {
            if (i >= spiritsIcons.Length || i >= labelSpiritsName.Length || i >= objSpiritsName.Length)
                break;

            RoleSpiritsInfo spiritsInfo = matrixInfo.listSpirirs[i];
            if (spiritsInfo == null)
                continue;

            spiritsIcons[i].SetSpiritsData(spiritsInfo.id);

            Tab_Spirits tabSpirirs = TableManager.GetSpiritsByID(spiritsInfo.id, 0);
            if (tabSpirirs != null)
            {
                labelSpiritsName[i].text = tabSpirirs.Name + " [c][FFBB10FF]" + SpiritsData.GetLevelName(spiritsInfo.level) + "[/c]";
                objSpiritsName[i].gameObject.SetActive(true);
            }
        }

        objMatrixRoot.SetActive(true);

        //圆排列
        ShowMatrixIcon(m_CurRoleSpiritsMatrix.spiritsCount);
        labelCombatValue.text = m_CurRoleSpiritsMatrix.combatValue.ToString();
    }

    /// <summary>
    /// Moves to the previous formation if one exists. The left arrow is then hidden at index 0 and
    /// the right arrow is hidden at the last index. OnClickRightArrow mirrors this logic, moving
    /// forward.
    /// </summary>
    public void OnClickLeftArrow()
    {
        int n = m_CurRoleSpiritsMatrixIndex - 1;
        if (n < 0 || n >= m_listSpirirsMatrix.Count || m_listSpirirsMatrix[n] == null)
        {
            return;
        }

        m_CurRoleSpiritsMatrixIndex = n;
        ShowMatrix(m_listSpirirsMatrix[n]);
        if (n == 0)
        {
            objLeftArrow.SetActive(false);
        }
        else
        {
            objLeftArrow.SetActive(true);
        }

        if (n == m_listSpirirsMatrix.Count - 1)
        {
            objRightArrow.SetActive(false);
        }
        else
        {
            objRightArrow.SetActive(true);
        }
    }

    public void OnClickRightArrow()
    {
        int n = m_CurRoleSpiritsMatrixIndex + 1;
        if (n < 0 || n >= m_listSpirirsMatrix.Count || m_listSpirirsMatrix[n] == null)
        {
            return;
        }

        m_CurRoleSpiritsMatrixIndex = n;
        ShowMatrix(m_listSpirirsMatrix[n]);
        if (n == 0)
        {
            objLeftArrow.SetActive(false);
        }
        else
        {
            objLeftArrow.SetActive(true);
        }

        if (n == m_listSpirirsMatrix.Count - 1)
        {
            objRightArrow.SetActive(false);
        }
        else
        {
            objRightArrow.SetActive(true);
        }
    }
}
