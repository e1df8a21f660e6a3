using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

/// <summary>
/// Small helpers the windows and handlers share: notices, grids, numbers, dates, profession
/// texts and icons, files.
/// </summary>
public class Utils
{
    /// <summary>
    /// Scene ids the client checks by name.
    /// </summary>
    public class SceneId
    {
        public const int BWPVP_VIEW_SCENE = 95;
        public const int DRAGON_COPY_SCENCE = 96;
    }

    /// <summary>
    /// Hours the server clock is ahead of UTC.
    /// </summary>
    public const int ServerTimeZoneHours = 8;

    static readonly DateTime s_AnsiStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    #region notices and tips

    /// <summary>
    /// Shows a line in the centre notice (text starting with # is read from the dictionary).
    /// With bFilterRepeat the line is dropped when it repeats the last queued one.
    /// </summary>
    public static void CentreNotice(string strNotice, bool bFilterRepeat = false)
    {
        if (null != CentreNoticeController.Instance())
        {
            CentreNoticeController.Instance().Add(strNotice, bFilterRepeat);
            return;
        }
        UIManager.ShowUI(UIInfo.CentreNotice, delegate(bool bSuccess, object param)
        {
            if (bSuccess && null != CentreNoticeController.Instance())
            {
                CentreNoticeController.Instance().Add(strNotice, bFilterRepeat);
            }
        });
    }

    public static void CentreNotice(int nDicId, bool bFilterRepeat = false, params object[] args)
    {
        CentreNotice(StrDictionary.GetClientDictionaryString("#{" + nDicId + "}", args), bFilterRepeat);
    }

    /// <summary>
    /// Opens the help tips window with the dictionary texts of the two ids (a title of -1 is none).
    /// </summary>
    public static void HelpTips(int nContentId, int nTitleId = -1)
    {
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(nContentId), nTitleId >= 0 ? StrDictionary.GetDicByID(nTitleId) : string.Empty);
    }

    public static void HelpTips(string strContent, string strTitle)
    {
        HelpTipsController.ShowTips(strContent, strTitle);
    }

    /// <summary>
    /// Walks the main player to the place of row nPathId of the ChatLinkPath table.
    /// </summary>
    public static void AutoGoTo(int nPathId)
    {
        Tab_ChatLinkPath tabPath = TableManager.GetChatLinkPathByID(nPathId, 0);
        if (null == tabPath)
        {
            LogModule.WarningLog("AutoGoTo: no path " + nPathId);
            return;
        }
        AutoSearchPoint point = new AutoSearchPoint(tabPath.SceneID, tabPath.PosX, tabPath.PosZ, tabPath.FlyStat == 1, tabPath.FlyHeight);
        GameManager.AutoSearch.BuildPath(point);
    }

    #endregion

    #region objects and widgets

    public static T TryAddComponent<T>(GameObject obj) where T : Component
    {
        if (null == obj)
        {
            return null;
        }
        T component = obj.GetComponent<T>();
        if (null == component)
        {
            component = obj.AddComponent<T>();
        }
        return component;
    }

    /// <summary>
    /// Removes every child of a grid or table at once (they are destroyed at the end of the frame).
    /// </summary>
    public static void CleanGrid(GameObject grid)
    {
        if (null == grid)
        {
            return;
        }
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            children.Add(grid.transform.GetChild(i));
        }
        foreach (Transform child in children)
        {
            child.parent = null;
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    static Dictionary<UIWidget, Color> s_GrayColors = new Dictionary<UIWidget, Color>();

    /// <summary>
    /// Greys every widget under obj (bGray) or gives them back the colour they had before.
    /// </summary>
    public static void FadeToGray(bool bGray, GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        foreach (UIWidget widget in obj.GetComponentsInChildren<UIWidget>(true))
        {
            if (bGray)
            {
                if (!s_GrayColors.ContainsKey(widget))
                {
                    s_GrayColors[widget] = widget.color;
                }
                float fGray = widget.color.r * 0.299f + widget.color.g * 0.587f + widget.color.b * 0.114f;
                widget.color = new Color(fGray, fGray, fGray, widget.color.a);
            }
            else
            {
                Color color;
                if (s_GrayColors.TryGetValue(widget, out color))
                {
                    widget.color = color;
                    s_GrayColors.Remove(widget);
                }
            }
        }
    }

    /// <summary>
    /// Shows nNumber with one digit sprite ("Num_0".."Num_9") per sprite from the left; sprites
    /// left over are hidden.
    /// </summary>
    public static void SetSpriteNumber(long nNumber, UISprite[] sprites)
    {
        if (null == sprites)
        {
            return;
        }
        string strNumber = Math.Max(0, nNumber).ToString();
        for (int i = 0; i < sprites.Length; i++)
        {
            if (null == sprites[i])
            {
                continue;
            }
            if (i < strNumber.Length)
            {
                sprites[i].gameObject.SetActive(true);
                sprites[i].spriteName = "Num_" + strNumber[i];
            }
            else
            {
                sprites[i].gameObject.SetActive(false);
            }
        }
    }

    public static Color GetColorByString(string strColor)
    {
        if (string.IsNullOrEmpty(strColor) || strColor.Length < 6)
        {
            return Color.white;
        }
        int nRGB;
        if (!int.TryParse(strColor.Substring(0, 6), System.Globalization.NumberStyles.HexNumber, null, out nRGB))
        {
            return Color.white;
        }
        float a = 1f;
        int nA;
        if (strColor.Length >= 8 && int.TryParse(strColor.Substring(6, 2), System.Globalization.NumberStyles.HexNumber, null, out nA))
        {
            a = nA / 255f;
        }
        return new Color(((nRGB >> 16) & 0xFF) / 255f, ((nRGB >> 8) & 0xFF) / 255f, (nRGB & 0xFF) / 255f, a);
    }

    /// <summary>
    /// A facing from the server (radians) as a rotation about the up axis.
    /// </summary>
    public static Quaternion DirServerToClient(float fDir)
    {
        return Quaternion.Euler(0f, fDir * Mathf.Rad2Deg, 0f);
    }

    #endregion

    #region numbers and strings

    /// <summary>
    /// Numbers of 100000 and more are shown in 万 (ten thousands).
    /// </summary>
    public static string ConvertLargeNumToString(long nNum)
    {
        if (nNum >= 100000)
        {
            return (nNum / 10000) + "万";
        }
        return nNum.ToString();
    }

    /// <summary>
    /// Numbers of 10000 and more are shown in 万 with one decimal.
    /// </summary>
    public static string ConvertLargeNumToString_10000(long nNum)
    {
        if (nNum >= 10000)
        {
            return (nNum / 10000f).ToString("0.#") + "万";
        }
        return nNum.ToString();
    }

    /// <summary>
    /// Length of the text as shown: a character outside ASCII counts 2.
    /// </summary>
    public static int GetStringProbableLength(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        int nLength = 0;
        foreach (char c in str)
        {
            nLength += c < 128 ? 1 : 2;
        }
        return nLength;
    }

    /// <summary>
    /// Like GetStringProbableLength, with NGUI colour and format tags ([ff0000], [-], [b]...) not
    /// counted.
    /// </summary>
    public static int GetUIStringProbableLength(string str)
    {
        return GetStringProbableLength(NGUIText.StripSymbols(str));
    }

    /// <summary>
    /// Splits a level into samsara stage and the level within it: up to SAMSARA_1_MAX_LEVEL is
    /// stage 0, up to SAMSARA_2_MAX_LEVEL stage 1, above that stage 2.
    /// </summary>
    public static void CalcSamsara(int nLevel, ref int nSamsara, ref int nSamsaraLevel)
    {
        if (nLevel <= GlobeVar.SAMSARA_1_MAX_LEVEL)
        {
            nSamsara = 0;
            nSamsaraLevel = nLevel;
        }
        else if (nLevel <= GlobeVar.SAMSARA_2_MAX_LEVEL)
        {
            nSamsara = 1;
            nSamsaraLevel = nLevel - GlobeVar.SAMSARA_1_MAX_LEVEL;
        }
        else
        {
            nSamsara = 2;
            nSamsaraLevel = nLevel - GlobeVar.SAMSARA_2_MAX_LEVEL;
        }
    }

    /// <summary>
    /// The level as shown: "#{161}" before samsara, "#{987}" after, with the level in the stage.
    /// </summary>
    public static string GetLevelName(int nLevel)
    {
        int nSamsara = 0;
        int nSamsaraLevel = 0;
        CalcSamsara(nLevel, ref nSamsara, ref nSamsaraLevel);
        return StrDictionary.GetClientDictionaryString(nSamsara == 0 ? "#{161}" : "#{987}", nSamsaraLevel);
    }

    public static string GetCurrencyTypeName(CURRENCY_TYPE type)
    {
        switch (type)
        {
            case CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN: return "银币";
            case CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN: return "金币";
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO: return "元宝";
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND: return "礼券";
        }
        return string.Empty;
    }

    /// <summary>
    /// How much of the currency the player owns, as shown.
    /// </summary>
    public static string GetCurrencyStringForShow(CURRENCY_TYPE type)
    {
        long nCount = 0;
        switch (type)
        {
            case CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN: nCount = GameManager.PlayerDataPool.GetMoney_SilverCoin(); break;
            case CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN: nCount = GameManager.PlayerDataPool.GetMoney_GoldCoin(); break;
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO: nCount = GameManager.PlayerDataPool.GetMoney_YuanBao(); break;
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND: nCount = GameManager.PlayerDataPool.GetMoney_YuanBaoBind(); break;
        }
        return ConvertLargeNumToString(nCount);
    }

    #endregion

    #region professions

    static Tab_ProfessionConfigNotice GetProfessionNotice(int nProfession)
    {
        return TableManager.GetProfessionConfigNoticeByID(nProfession, 0);
    }

    public static string GetProfessionName(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? StrDictionary.GetDicByID(tab.ProNameDicId) : string.Empty;
    }

    public static string GetProfessionIconName(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? tab.ProIconName : string.Empty;
    }

    public static string GetProfessionIconNameSelect(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? tab.ProIconSelName : string.Empty;
    }

    public static string GetProfessionHeadIconName(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? tab.ProIconNameHead : string.Empty;
    }

    public static string GetProfessionHeadIconName_Samsara(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? tab.ProIconNameSHead : string.Empty;
    }

    /// <summary>
    /// The head icon for the sex (0 male, otherwise female).
    /// </summary>
    public static string GetProfessionHeadIconName_MaleOrFemale(int nProfession, int nSex)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        if (null == tab)
        {
            return string.Empty;
        }
        return nSex == 0 ? tab.ProIconNameMale : tab.ProIconNameFemale;
    }

    public static string GetProfessionSkillClassIconName(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? tab.SkillUIIconName : string.Empty;
    }

    /// <summary>
    /// Name of the zero-based skill layer of the profession.
    /// </summary>
    public static string GetProfessionSkillLayerName(int nProfession, int nLayer)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        if (null == tab || nLayer < 0 || nLayer >= tab.getSkillSeriesNameDicIdCount())
        {
            return string.Empty;
        }
        return StrDictionary.GetDicByID(tab.GetSkillSeriesNameDicIdbyIndex(nLayer));
    }

    /// <summary>
    /// The notice that nPoint points are needed in skill layer nLayer (0: in all layers).
    /// </summary>
    public static string GetProfessionSkillAddNotice(int nProfession, int nLayer, int nPoint)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        if (null == tab || nLayer < 0 || nLayer >= tab.getSkillAddNoticeDicIdCount())
        {
            return string.Empty;
        }
        return StrDictionary.GetClientDictionaryString("#{" + tab.GetSkillAddNoticeDicIdbyIndex(nLayer) + "}", nPoint);
    }

    public static string GetProDescForChangeProfession(int nProfession)
    {
        Tab_ProfessionConfigNotice tab = GetProfessionNotice(nProfession);
        return null != tab ? StrDictionary.GetDicByID(tab.ProDescForChange) : string.Empty;
    }

    #endregion

    #region dates

    /// <summary>
    /// Local date and time of an ANSI time (seconds since 1970 UTC).
    /// </summary>
    public static DateTime GetAnsiDateTime(long nAnsiTime)
    {
        return s_AnsiStart.AddSeconds(nAnsiTime).ToLocalTime();
    }

    /// <summary>
    /// Date and time on the server's clock of an ANSI time.
    /// </summary>
    public static DateTime GetServerAnsiDateTime(long nAnsiTime)
    {
        return DateTime.SpecifyKind(s_AnsiStart.AddSeconds(nAnsiTime).AddHours(ServerTimeZoneHours), DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Now on the server's clock, from the last time the server sent.
    /// </summary>
    public static DateTime GetServerDateTime()
    {
        return GetServerAnsiDateTime(GameManager.ServerAnsiTime);
    }

    /// <summary>
    /// A date written as the number yyyyMMddHHmmss; a number that is no date gives DateTime.MinValue.
    /// </summary>
    public static DateTime GetNumeralDateTime(long nNumeral)
    {
        int nSecond = (int)(nNumeral % 100);
        int nMinute = (int)(nNumeral / 100 % 100);
        int nHour = (int)(nNumeral / 10000 % 100);
        int nDay = (int)(nNumeral / 1000000 % 100);
        int nMonth = (int)(nNumeral / 100000000 % 100);
        int nYear = (int)(nNumeral / 10000000000L);
        if (nYear < 1 || nYear > 9999 || nMonth < 1 || nMonth > 12 || nDay < 1 || nDay > DateTime.DaysInMonth(nYear, nMonth)
            || nHour > 23 || nMinute > 59 || nSecond > 59)
        {
            return DateTime.MinValue;
        }
        return new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);
    }

    /// <summary>
    /// The day as the number yyyyMMdd.
    /// </summary>
    public static int DateToNumeralDay(DateTime date)
    {
        return date.Year * 10000 + date.Month * 100 + date.Day;
    }

    public static void GetDurationHourFromSec(int nSeconds, ref int nHour, ref int nMin, ref int nSec)
    {
        if (nSeconds < 0)
        {
            nSeconds = 0;
        }
        nHour = nSeconds / 3600;
        nMin = nSeconds % 3600 / 60;
        nSec = nSeconds % 60;
    }

    #endregion

    #region files

    /// <summary>
    /// Makes the folder when it does not exist yet.
    /// </summary>
    public static void CheckTargetPath(string strPath)
    {
        if (!Directory.Exists(strPath))
        {
            Directory.CreateDirectory(strPath);
        }
    }

    public static bool ReadFileString(string strFile, ref string strContent)
    {
        if (!File.Exists(strFile))
        {
            return false;
        }
        try
        {
            strContent = File.ReadAllText(strFile, Encoding.UTF8);
            return true;
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("read file failed: " + strFile + " " + e.Message);
            return false;
        }
    }

    public static bool WriteStringToFile(string strFile, string strContent)
    {
        try
        {
            string strDir = Path.GetDirectoryName(strFile);
            if (!string.IsNullOrEmpty(strDir))
            {
                CheckTargetPath(strDir);
            }
            File.WriteAllText(strFile, strContent, Encoding.UTF8);
            return true;
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("write file failed: " + strFile + " " + e.Message);
            return false;
        }
    }

    #endregion
}
