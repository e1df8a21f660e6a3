using System.Text;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// The client's strings, from the StrDictionary table. Text refers to a string as #{id}; client
/// strings take their arguments as {0}, {1}... Server strings arrive as "#{id}*arg0*arg1...".
/// </summary>
public class StrDictionary
{
    public const char ServerArgSeparator = '*';

    /// <summary>
    /// The string of id, or an empty string when the table has none.
    /// </summary>
    public static string GetDicByID(int id)
    {
        Tab_StrDictionary tab = TableManager.GetStrDictionaryByID(id, 0);
        if (null == tab)
        {
            LogModule.WarningLog("StrDictionary: no string " + id);
            return string.Empty;
        }
        return tab.StrDictionary;
    }

    /// <summary>
    /// Replaces every #{id} in strIn with its string from the table, then fills {0}, {1}... with
    /// args when any are given.
    /// </summary>
    public static string GetClientDictionaryString(string strIn, params object[] args)
    {
        string strOut = ReplaceDictionaryRefs(strIn);
        if (null == args || args.Length == 0)
        {
            return strOut;
        }
        try
        {
            return string.Format(strOut, args);
        }
        catch (System.FormatException)
        {
            LogModule.ErrorLog("StrDictionary: bad format \"" + strOut + "\"");
            return strOut;
        }
    }

    /// <summary>
    /// A string from the server: "#{id}*arg0*arg1..." gives the table string of id filled with the
    /// arguments; text without a leading #{ is returned as it came.
    /// </summary>
    public static string GetServerDictionaryFormatString(string strServer)
    {
        if (string.IsNullOrEmpty(strServer) || !strServer.StartsWith("#{"))
        {
            return strServer;
        }
        string[] parts = strServer.Split(ServerArgSeparator);
        object[] args = new object[parts.Length - 1];
        for (int i = 1; i < parts.Length; i++)
        {
            args[i - 1] = ReplaceDictionaryRefs(parts[i]);
        }
        return GetClientDictionaryString(parts[0], args);
    }

    /// <summary>
    /// Fills in the main player: #{N} becomes the player's name and #{S:male text|female text}
    /// the text for the player's sex. #{id} references are resolved as well.
    /// </summary>
    public static string GetClientString_WithNameSex(string strIn)
    {
        if (string.IsNullOrEmpty(strIn))
        {
            return strIn;
        }
        string strName = string.Empty;
        int nSex = 0;
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null != mainPlayer)
        {
            strName = mainPlayer.RoleName;
            nSex = mainPlayer.SexType;
        }
        StringBuilder sb = new StringBuilder();
        int nPos = 0;
        while (nPos < strIn.Length)
        {
            int nStart = strIn.IndexOf("#{", nPos);
            int nEnd = nStart < 0 ? -1 : strIn.IndexOf('}', nStart);
            if (nStart < 0 || nEnd < 0)
            {
                sb.Append(strIn, nPos, strIn.Length - nPos);
                break;
            }
            sb.Append(strIn, nPos, nStart - nPos);
            string strKey = strIn.Substring(nStart + 2, nEnd - nStart - 2);
            if (strKey == "N")
            {
                sb.Append(strName);
            }
            else if (strKey.StartsWith("S:"))
            {
                string[] choices = strKey.Substring(2).Split('|');
                sb.Append(nSex == 0 || choices.Length < 2 ? choices[0] : choices[1]);
            }
            else
            {
                sb.Append(strIn, nStart, nEnd - nStart + 1);
            }
            nPos = nEnd + 1;
        }
        return ReplaceDictionaryRefs(sb.ToString());
    }

    /// <summary>
    /// Replaces each #{digits} with the table string; anything else is kept as written.
    /// </summary>
    static string ReplaceDictionaryRefs(string strIn)
    {
        if (string.IsNullOrEmpty(strIn) || strIn.IndexOf("#{") < 0)
        {
            return strIn;
        }
        StringBuilder sb = new StringBuilder();
        int nPos = 0;
        while (nPos < strIn.Length)
        {
            int nStart = strIn.IndexOf("#{", nPos);
            int nEnd = nStart < 0 ? -1 : strIn.IndexOf('}', nStart);
            if (nStart < 0 || nEnd < 0)
            {
                sb.Append(strIn, nPos, strIn.Length - nPos);
                break;
            }
            sb.Append(strIn, nPos, nStart - nPos);
            int nId;
            if (int.TryParse(strIn.Substring(nStart + 2, nEnd - nStart - 2), out nId))
            {
                sb.Append(GetDicByID(nId));
            }
            else
            {
                sb.Append(strIn, nStart, nEnd - nStart + 1);
            }
            nPos = nEnd + 1;
        }
        return sb.ToString();
    }
}
