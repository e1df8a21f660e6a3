/*
 * Shows a label built from the shared static m_ShowNumber, with a help tip about the same number,
 * and keeps a static handle to whichever instance is currently enabled.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class BigWorldAutoTeamController : MonoBehaviour {

    static private BigWorldAutoTeamController m_Instance;
    /// <summary>
    /// Static, so it is shared by all instances and outlives them; starts at -1.
    /// </summary>
    public static int m_ShowNumber = -1;
   
    public UILabel m_Desc;

    static public BigWorldAutoTeamController Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        // Enabling registers this instance and refreshes the label from the current m_ShowNumber.
        m_Instance = this;
        UpdateNumber();
    }
    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateNumber()
    {
        m_Desc.text = StrDictionary.GetClientDictionaryString("#{7420}", m_ShowNumber);
    }

    public void OnClickNumber()
    {
        HelpTipsController.ShowTips(StrDictionary.GetClientDictionaryString("#{7421}", m_ShowNumber), string.Empty);
    }
}
