/*
 * One robber row in the HongBao detail list, showing the name and the amount with the money type
 * name appended directly.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;



public class HongBaoTipsItem : MonoBehaviour
{

    public UILabel      m_strNameLabel;
    public UILabel      m_strMoneyLabel;

    //--------------------------------------------------
    public void InitUI(string strName, int nMoney, string strMoneyTypeName)
    {
        m_strNameLabel.text = strName;
        m_strMoneyLabel.text = nMoney.ToString() + strMoneyTypeName; 
    }
}
