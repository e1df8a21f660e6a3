/*
 * Matrix attribute level-up panel for the matrix ID set by ShowMatrixInfo. Each attribute row
 * shows its current value, the next value with its gold-coin cost, and a level-up button, all
 * taken from SpiritsData.matrixMap and the matrix tables. UpdateState redraws everything and runs
 * again on every enable. OnClickLevelUp reads the row index from the button's name and sends the
 * request packet.
 */
using UnityEngine;

using Games.Table;
using Games.GlobeDefine;

public class SpiritsMatrixLevelUpWindow : MonoBehaviour
{
    public UILabel[] labelCoinCostArray;
    public UILabel[] labelAttrPreArray;
    public UILabel[] labelAttrNextArray;

    public UnityEngine.GameObject[] objAttrArrowArray;
    public UIButton[] btnLevelUpArray;
    public GameObject[] objCoinIcon;

    public UILabel labelCoinTotal;
    public UILabel[] labelCoinBtnName;
    public UILabel[] labelLevelFullName;

    /// <summary>
    /// Stays -1 until ShowMatrixInfo sets it. UpdateState draws rows only if matrixMap has an entry
    /// for this ID.
    /// </summary>
    int m_curShowMatrix = -1;

    void OnEnable()
    {
        UpdateState();
    }

    public void ShowMatrixInfo(int matrixID)
    {
        m_curShowMatrix = matrixID;
        UpdateState();
        gameObject.SetActive(true);
    }

    public void UpdateState()
    {
        // The coin total is refreshed before the matrix checks, so it updates even when no matrix
        // rows are drawn.
        labelCoinTotal.text = GameManager.PlayerDataPool.GetMoney_GoldCoin().ToString();

        if (!SpiritsData.matrixMap.ContainsKey(m_curShowMatrix))
            return;

        Games.Table.Tab_SpiritsMatrix curMatrixTab = Games.Table.TableManager.GetSpiritsMatrixByID(m_curShowMatrix, 0);

        if (curMatrixTab == null)
            return;

        SpiritsMatrix curMatrixInfo = SpiritsData.matrixMap[m_curShowMatrix];

        for(int nAttrIndex = 0; nAttrIndex < curMatrixInfo.attrLevels.Count; nAttrIndex++)
        {
            // A row is skipped unless every UI array and the table's level-up list reach this
            // index, so only the rows they all share are drawn.
            if (nAttrIndex >= curMatrixTab.getAttrLevelUpIDCount()
                || nAttrIndex >= curMatrixTab.getAttrLevelUpIDCount()
                || nAttrIndex >= labelAttrNextArray.Length
                || nAttrIndex >= labelCoinCostArray.Length
                || nAttrIndex >= labelAttrPreArray.Length
                || nAttrIndex >= objAttrArrowArray.Length
                || nAttrIndex >= btnLevelUpArray.Length
                || nAttrIndex >= objCoinIcon.Length
                || nAttrIndex >= labelCoinBtnName.Length
                || nAttrIndex >= labelLevelFullName.Length)
                continue;

            int nCurLevel = curMatrixInfo.attrLevels[nAttrIndex];
            int nAttrType = curMatrixTab.GetAttrTypebyIndex(nAttrIndex);
            int nAttrLevelUpID = curMatrixTab.GetAttrLevelUpIDbyIndex(nAttrIndex);

            int nNextLevel = nCurLevel + 1;

            Tab_SpiritsMatrixAttrLevel levelTab = TableManager.GetSpiritsMatrixAttrLevelByID(nAttrLevelUpID, 0);


            if (levelTab == null)
                continue;

            // Stored levels are 0-based indexes into the value list. Level 2 shows "Lv.3" with
            // value index 2, and its next value is index 3. A level at or past the end of the list
            // draws nothing.
            if (nCurLevel >= levelTab.getAttrValueCount())
                continue;


            // Rows below GetAttrActiveCount are green and can be levelled. The others are red and
            // their button is disabled.
            string strColor = curMatrixInfo.GetAttrActiveCount() > nAttrIndex ? "[2E9908]" : "[FF0000FF]";
            labelAttrPreArray[nAttrIndex].text = strColor + "Lv." + (nCurLevel + 1) + GlobeVar.GetCombatAttrNameByType(curMatrixTab.GetAttrTypebyIndex(nAttrIndex)) + " + " + levelTab.GetAttrValuebyIndex(nCurLevel);
            int curCoinCost = levelTab.GetCoinCostbyIndex(nCurLevel);

            // A negative table cost is shown as 0.
            if (curCoinCost < 0)
                curCoinCost = 0;

            // The top level is reached when there is no next index or the next value is negative.
            // With 5 values, level 4 has next index 5, so it shows the full-level text instead of
            // the cost and button label.
            if (nNextLevel >= levelTab.getAttrValueCount() || levelTab.GetAttrValuebyIndex(nNextLevel) < 0)
            {
                labelAttrNextArray[nAttrIndex].gameObject.SetActive(false);
                objAttrArrowArray[nAttrIndex].gameObject.SetActive(false);
                btnLevelUpArray[nAttrIndex].isEnabled = false;
                objCoinIcon[nAttrIndex].SetActive(false);
                
                objAttrArrowArray[nAttrIndex].gameObject.SetActive(false);
                labelCoinCostArray[nAttrIndex].gameObject.SetActive(false);

                labelLevelFullName[nAttrIndex].text = StrDictionary.GetDicByID(7360); //已达最高级
                labelLevelFullName[nAttrIndex].gameObject.SetActive(true);
                labelCoinBtnName[nAttrIndex].gameObject.SetActive(false);
            }
            else
            {
                labelAttrNextArray[nAttrIndex].text = strColor + StrDictionary.GetDicByID(7288) + GlobeVar.GetCombatAttrNameByType(curMatrixTab.GetAttrTypebyIndex(nAttrIndex)) + " + " + levelTab.GetAttrValuebyIndex(nNextLevel);
                objAttrArrowArray[nAttrIndex].gameObject.SetActive(true);
                labelAttrNextArray[nAttrIndex].gameObject.SetActive(true);
                btnLevelUpArray[nAttrIndex].isEnabled = curMatrixInfo.GetAttrActiveCount() > nAttrIndex? true : false;
                objCoinIcon[nAttrIndex].SetActive(true);
                objAttrArrowArray[nAttrIndex].gameObject.SetActive(true);
                labelCoinCostArray[nAttrIndex].text = curCoinCost.ToString();
                labelCoinCostArray[nAttrIndex].gameObject.SetActive(true);

                labelCoinBtnName[nAttrIndex].text = StrDictionary.GetDicByID(655);
                labelCoinBtnName[nAttrIndex].gameObject.SetActive(true);
                labelLevelFullName[nAttrIndex].gameObject.SetActive(false);
            }
        }
    }

    public void OnClickLevelUp(GameObject objButton)
    {
        int nAttrIndex = -1;

        // Buttons are named by their row index, such as "0". A non-numeric name or an index
        // outside attrLevels sends nothing.
        if (!int.TryParse(objButton.name, out nAttrIndex))
            return;

        if (!SpiritsData.matrixMap.ContainsKey(m_curShowMatrix))
            return;

        SpiritsMatrix curMatrixInfo = SpiritsData.matrixMap[m_curShowMatrix];

        if (nAttrIndex < 0 || nAttrIndex >= curMatrixInfo.attrLevels.Count)
            return;

        CG_SPIRITSMATRIX_LEVELUPATTR_PAK pak = new CG_SPIRITSMATRIX_LEVELUPATTR_PAK();
        pak.data.attrIndex = nAttrIndex;
        pak.data.matrixID = m_curShowMatrix;

        pak.SendPacket();
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
