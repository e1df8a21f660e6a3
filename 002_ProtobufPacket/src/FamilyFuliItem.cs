/*
 * Fills one welfare row. Days so far are capped at the required count and shown as a fraction (9
 * days of 7 shows 7/7), and the bonus factor is truncated to a whole percent (0.25 shows 25%).
 */
using UnityEngine;

public class FamilyFuliItem : MonoBehaviour
{
    public UILabel m_CreatTime = null;
    public UILabel m_JiaCheng = null;

    public GameObject m_Active = null;

    public void UpdateInfo(int creatDay, int creatTime, float jiacheng, bool isActive)
    {
        m_Active.SetActive(isActive);
        m_CreatTime.text = StrDictionary.GetClientDictionaryString("#{4623}", (creatDay <= creatTime ? creatDay : creatTime) + "/" + creatTime);
        m_JiaCheng.text = StrDictionary.GetClientDictionaryString("#{4624}", (int)(jiacheng * 100) + "%");
    }
}
