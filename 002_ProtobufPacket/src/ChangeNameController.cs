using UnityEngine;

/// <summary>
/// Window the server opens when a name has to be changed (UIInfo.ChangeName), e.g. after a name
/// clash; ChangeNameType tells whose name it is.
/// </summary>
public class ChangeNameController : MonoBehaviour
{
    public enum ChangeNameType
    {
        Invalid = 0,
        Role = 1,           // 角色名
        Guild = 2,          // 帮会名
        Family = 3,         // 家族名
        SwordTeam = 4,      // 剑灵组名
    }

    public GameObject[] m_TitleObj;     // by ChangeNameType - 1
    public UIInput m_NameInput;

    private static ChangeNameType m_CurType = ChangeNameType.Invalid;

    public static ChangeNameType CurType
    {
        get { return m_CurType; }
    }

    public static void ShowChangeName(ChangeNameType type)
    {
        m_CurType = type;
        UIManager.ShowUI(UIInfo.ChangeName);
    }

    void OnEnable()
    {
        for (int i = 0; i < m_TitleObj.Length; i++)
        {
            m_TitleObj[i].SetActive(i == (int)m_CurType - 1);
        }
        m_NameInput.value = string.Empty;
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ChangeName);
    }
}
