/*
 * One row of the push settings list: it shows a push group's texts and mirrors its on/off toggle
 * into AppMessagePushSetData, graying the toggle background while the push is off.
 */
using UnityEngine;

public class AppMessagePushSetItem : MonoBehaviour {

    //推送项名称
    public UILabel m_ItemName;
    //周几
    public UILabel m_WeekInfo;
    //时间范围
    public UILabel m_HourRange;
    //最低开启人数
    public UILabel m_PersonCount;
    //开启获得经验
    public UILabel m_Reward;
    //开启推送开关
    public UIToggle m_IsItemOpenPush;

    public UISprite m_togleBkSp;

    /// <summary>
    /// Group id stored by InitItem and used as the key when the toggle changes.
    /// </summary>
    int m_SetGroupId;


    public void InitItem(Games.Table.Tab_PushNotificationSetGroup itemInfo ,bool isOpen)
    {
        if(null == itemInfo)
        {
            // A null entry leaves the labels and the stored id unchanged.
            return;
        }
        m_SetGroupId = itemInfo.Id;

        m_ItemName.text = itemInfo.Name;

        m_WeekInfo.text = itemInfo.Week;
        m_HourRange.text = itemInfo.Time;
        m_PersonCount.text = itemInfo.PersonCount;
        m_Reward.text = itemInfo.Reward;

        m_IsItemOpenPush.value = isOpen;
        if(!m_IsItemOpenPush.value)
        {
            Utils.FadeToGray(true, m_togleBkSp.gameObject);
        }
        else
        {
            Utils.FadeToGray(false, m_togleBkSp.gameObject);
        }
    }

    public void OnStatusValueChanged()
    {
        // Writes only to the in-memory store; the file is written when the settings list is
        // disabled.
        AppMessagePushSetData.SetAppPushStatusById(m_SetGroupId, m_IsItemOpenPush.value);
        if (!m_IsItemOpenPush.value)
        {
            Utils.FadeToGray(true, m_togleBkSp.gameObject);
        }
        else
        {
            Utils.FadeToGray(false, m_togleBkSp.gameObject);
        }
    }
}
