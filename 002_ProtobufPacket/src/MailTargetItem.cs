/*
 * Shows one recipient row on the write-mail page and reports taps to
 * WriteMailLogic.OnSelectTarget. Either UpdateInfo overload fills the row, one from a Relation and
 * the other from a raw key, name and level. Both store the parent and end by calling UpdateIcon.
 */
using UnityEngine;

public class MailTargetItem : MonoBehaviour 
{
    public GameObject m_Normal;
    public GameObject m_Pressed;
    public UISprite m_Icon;
    public UILabel m_uiName;
    public UILabel m_Level;

    private ulong m_Key;
    private string m_sName;
    private WriteMailLogic m_Parent;

    public ulong Key
    {
        get { return m_Key; }
    }

    public string Name
    {
        get { return m_sName; }
    }

    /// <summary>
    /// The icon sprite depends on whether the key is in the player's friend relation list, so this
    /// must run after m_Key is set.
    /// </summary>
    void UpdateIcon()
    {
        if (GameManager.PlayerDataPool.FriendList.RelationDataList.ContainsKey(m_Key))
        {
            m_Icon.spriteName = "04";
        }
        else
        {
            m_Icon.spriteName = "02";
        }
    }

    public void UpdateInfo(Relation data, WriteMailLogic ins)
    {
        m_Key = data.Guid;
        m_uiName.text = data.Name;
        m_sName = data.Name;
        m_Level.text = Utils.GetLevelName(data.Level);

        m_Parent = ins;

        UpdateIcon();
    }

    public void UpdateInfo(ulong key, string name, int level, WriteMailLogic ins)
    {
        m_Key = key;
        m_uiName.text = name;
        m_sName = name;
        m_Level.text = Utils.GetLevelName(level);

        m_Parent = ins;

        UpdateIcon();
    }

    void Touch(bool bTouch)
    {
        if (bTouch)
        {
            m_Normal.SetActive(false);
            m_Pressed.SetActive(true);
        }
        else
        {
            m_Normal.SetActive(true);
            m_Pressed.SetActive(false);
        }
    }

    /// <summary>
    /// Only sets the pressed look on this row; OnDisselect restores the normal look, and this
    /// method touches no other row.
    /// </summary>
    public void OnSelect()
    {
        Touch(true);
        if (m_Parent != null)
        {
            m_Parent.OnSelectTarget(this);
        }
    }

    public void OnDisselect()
    {
        Touch(false);
    }
}
