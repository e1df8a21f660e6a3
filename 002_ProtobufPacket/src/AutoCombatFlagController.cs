/*
 * Shows a flag while auto combat runs, and its text cycles once per second through one, two and
 * three trailing dots. The text uses either solo or team wording. Show picks the wording, reveals
 * the child object and starts a repeating UpdateFlagLabel call. Close hides the object and cancels
 * that repeat. A static instance is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class AutoCombatFlagController : MonoBehaviour
{
    public GameObject m_FirstChild;

    public UILabel m_FlagLabel;

    private string[] m_FlagContent;
    private int m_FlagIndex;
    /// <summary>
    /// Three dot variants per wording; the cycling index is taken modulo this length.
    /// </summary>
    private string[] m_FlagContent_Single = new string[3];
    private string[] m_FlagContent_Team = new string[3];

    private static AutoCombatFlagController m_Instance = null;
    public static AutoCombatFlagController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        m_FlagContent_Single[0] = StrDictionary.GetClientDictionaryString("#{4222}") + ".";
        m_FlagContent_Single[1] = StrDictionary.GetClientDictionaryString("#{4222}") + "..";
        m_FlagContent_Single[2] = StrDictionary.GetClientDictionaryString("#{4222}") + "...";
        m_FlagContent_Team[0] = StrDictionary.GetClientDictionaryString("#{5187}") + ".";
        m_FlagContent_Team[1] = StrDictionary.GetClientDictionaryString("#{5187}") + "..";
        m_FlagContent_Team[2] = StrDictionary.GetClientDictionaryString("#{5187}") + "...";

        // Solo and team arrays both hold three strings, so swapping them later leaves m_FlagIndex
        // inside the array.
        m_FlagContent = m_FlagContent_Single;

        m_FirstChild.SetActive(false);
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void Show()
    {
        m_FirstChild.SetActive(true);

        UpdateSingleFlag();

        // Runs at once and then every second until Close cancels it; the wording is only re-chosen
        // when UpdateSingleFlag is called again.
        InvokeRepeating("UpdateFlagLabel", 0f, 1f);
    }

    public void Close()
    {
        m_FirstChild.SetActive(false);

        CancelInvoke("UpdateFlagLabel");
    }

    public void UpdateSingleFlag()
    {
        // Team wording needs a team with at least two members online, so a team with one member
        // online still shows the solo text.
        if (GameManager.PlayerDataPool.IsHaveTeam() && GameManager.PlayerDataPool.TeamInfo.GetTeamMemberOnlineCount() >= 2)
        {
            m_FlagContent = m_FlagContent_Team;
        }
        else
        {
            m_FlagContent = m_FlagContent_Single;
        }
    }

    private void UpdateFlagLabel()
    {
        if (m_FlagContent == null)
            return;
        m_FlagLabel.text = m_FlagContent[m_FlagIndex];
        m_FlagIndex++;
        // The index walks 0, 1, 2 and then back to 0, so the dots grow and reset.
        if (m_FlagIndex == m_FlagContent.Length)
        {
            m_FlagIndex = 0;
        }
    }
}
