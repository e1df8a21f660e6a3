using UnityEngine;

/// <summary>
/// One privilege row of the VIP window; a row with a description shows a button that opens it in
/// the help tips.
/// </summary>
public class VIPPrivilegeItem : MonoBehaviour
{
    public UILabel m_PrivilegeLabel;
    public GameObject m_DescBtn;

    private string m_DescTitle = string.Empty;
    private string m_DescContent = string.Empty;

    public void InitInfo(string szPrivilege, bool bShowDesc, string szDescTitle, string szDescContent)
    {
        m_PrivilegeLabel.text = szPrivilege;
        m_DescTitle = szDescTitle;
        m_DescContent = szDescContent;
        m_DescBtn.SetActive(bShowDesc);
    }

    public void OnDescClick()
    {
        HelpTipsController.ShowTips(m_DescTitle, m_DescContent, null);
    }
}
