using System;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Edit panel of the personal space for the player's own birthday ("year-month-day") and location.
/// </summary>
public class AdressAndBirthdayEditor : MonoBehaviour
{
    public UIInput m_BirthdayYearInput;
    public UIInput m_BirthdayMonthInput;
    public UIInput m_BirthdayDayInput;
    public UIInput m_LocationInput;

    private Relation m_Info = null;
    private PersonalSpace m_Owner = null;

    /// <summary>
    /// Fills the inputs from the relation data the panel edits; the owner page is refreshed on save.
    /// </summary>
    public void InitInfo(Relation info, PersonalSpace owner)
    {
        m_Info = info;
        m_Owner = owner;
        if (null == info)
        {
            return;
        }
        string[] birthday = info.FriendBirthday.Split('-');
        bool bHaveBirthday = (birthday.Length == 3);
        m_BirthdayYearInput.value = bHaveBirthday ? birthday[0] : string.Empty;
        m_BirthdayMonthInput.value = bHaveBirthday ? birthday[1] : string.Empty;
        m_BirthdayDayInput.value = bHaveBirthday ? birthday[2] : string.Empty;
        m_LocationInput.value = info.FriendLocation;
    }

    /// <summary>
    /// A birthday that is not a real date, or lies in the future, is left as it was; the location
    /// is saved as typed.
    /// </summary>
    public void OnClickSave()
    {
        if (null == m_Info)
        {
            gameObject.SetActive(false);
            return;
        }
        int nYear, nMonth, nDay;
        if (int.TryParse(m_BirthdayYearInput.value, out nYear) &&
            int.TryParse(m_BirthdayMonthInput.value, out nMonth) &&
            int.TryParse(m_BirthdayDayInput.value, out nDay) &&
            nYear >= 1 && nYear <= DateTime.Now.Year && nMonth >= 1 && nMonth <= 12 &&
            nDay >= 1 && nDay <= DateTime.DaysInMonth(nYear, nMonth) &&
            new DateTime(nYear, nMonth, nDay) <= DateTime.Now)
        {
            m_Info.FriendBirthday = string.Format("{0}-{1}-{2}", nYear, nMonth, nDay);
        }
        m_Info.FriendLocation = m_LocationInput.value;

        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqSavePersonalSpaceInfo(m_Info);
        }
        if (null != m_Owner)
        {
            m_Owner.Init(m_Info, false);
        }
        gameObject.SetActive(false);
    }

    public void OnClickCancel()
    {
        gameObject.SetActive(false);
    }
}
