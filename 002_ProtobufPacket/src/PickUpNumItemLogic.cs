/*
 * Shows a number on a label and stores it in mVal; when showSamsara is set, the label shows
 * Utils.GetLevelName(num) instead of the digits.
 */
using UnityEngine;
using Games;
using Games.Item;

public class PickUpNumItemLogic : MonoBehaviour
{

    #region public data

    public UILabel m_numText;

    public int mVal;

    #endregion

    public void Init(int num, bool showSamsara = false)
    {
        mVal = num;
        if (showSamsara)
        {
            m_numText.text = Utils.GetLevelName(num);
        }
        else
        {
            m_numText.text = num.ToString();
        }
    }

}
