/*
 * Checks text against the StrFilter table's words, or masks each found word with asterisks. The
 * word list is built once on first use and shared by every public entry point, which only forward
 * to the check or the mask.
 */
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Hides the words of the StrFilter table in what players write: chat, mail and the personal
/// space's sign replace each with as many '*'; a name must hold none.
/// </summary>
public class ChatFilter
{
    private static List<string> m_FilterWords = null;

    private static List<string> FilterWords
    {
        get
        {
            // Loaded once and cached for the process, so later table changes are not seen.
            if (null == m_FilterWords)
            {
                m_FilterWords = new List<string>();
                foreach (KeyValuePair<int, List<Tab_StrFilter>> pair in TableManager.GetStrFilter())
                {
                    foreach (Tab_StrFilter row in pair.Value)
                    {
                        // Empty words are skipped because Contains("") is always true and Replace
                        // with an empty old value throws.
                        if (!string.IsNullOrEmpty(row.Str))
                        {
                            m_FilterWords.Add(row.Str);
                        }
                    }
                }
            }
            return m_FilterWords;
        }
    }

    public static bool IsStrFilter_Chat(string str)
    {
        return ContainsFilterWord(str);
    }

    public static bool IsStrFilter_Name(string str)
    {
        return ContainsFilterWord(str);
    }

    public static string StrFilter_Chat(string str)
    {
        return Filter(str);
    }

    public static string StrFilter_Mail(string str)
    {
        return Filter(str);
    }

    public static string StrFilter_Space(string str)
    {
        return Filter(str);
    }

    private static bool ContainsFilterWord(string str)
    {
        // Null or empty text never matches.
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        foreach (string word in FilterWords)
        {
            if (str.Contains(word))
            {
                return true;
            }
        }
        return false;
    }

    private static string Filter(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        // Words are applied in list order. With "ab" before "abc", the text "abc" becomes "**c",
        // and "abc" then no longer matches.
        foreach (string word in FilterWords)
        {
            if (str.Contains(word))
            {
                str = str.Replace(word, new string('*', word.Length));
            }
        }
        return str;
    }
}
