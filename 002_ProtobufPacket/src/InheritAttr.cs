/*
 * Shows one selectable attribute row in an equipment-inheritance view and reports its selection
 * changes to the owning EquipInherit. The owner refuses a new selection once it already counts
 * three. The row's disabled state is stored only in its sprite name "masking"; SetSelectState and
 * OnClickSelect check that name before doing anything.
 */
using UnityEngine;

public class InheritAttr : MonoBehaviour
{
    public UILabel m_AttrDesc;                                              // 描述
    public UISprite m_AttrSel;                                              // 选择精灵
    public UISprite m_SpriteName;                                           // 状态精灵

    private bool mIsSelect = false;                                         // 是否选择
    private int mAttrId;                                                    // 属性Id
    private int mAttrVal = 0;                                               // 属性值
    private int mEquipPos;                                                  // 继承属性的源装备位置
    private bool mIsMain = false;                                           // 装备类型
    private EquipInherit m_InheritInstance = null;

    public bool IsSelect
    {
        get { return mIsSelect; }
        set { mIsSelect = value; }
    }

    public int AttrId
    {
        get { return mAttrId; }
        set { mAttrId = value; }
    }

    public int AttrVal
    {
        get { return mAttrVal; }
        set { mAttrVal = value; }
    }

    /// <summary>
    /// 当前选择项的来源装备所在的位置
    /// </summary>
    public int GetEquipPos()
    {
        return mEquipPos;
    }

    /// <summary>
    /// 空属性
    /// </summary>
    public void InitEmpty()
    {
        AttrId = -1;
        m_AttrSel.gameObject.SetActive(false);
        IsSelect = false;

        if (m_SpriteName == null)
        {
            m_SpriteName = GetComponent<UISprite>();
        }
        if (m_SpriteName != null)
        {
            m_SpriteName.spriteName = "Button03Nor";
        }
    }

    /// <summary>
    /// 初始化属性信息
    /// </summary>
    public void InitAttr(string desc, int attrid, int attrval, int equippos, EquipInherit ins, bool isMain)
    {
        this.gameObject.SetActive(true);
        this.m_AttrDesc.text = desc;
        this.mAttrId = attrid;
        this.mAttrVal = attrval;
        this.mEquipPos = equippos;
        this.m_InheritInstance = ins;
        this.mIsMain = isMain;

        IsSelect = false;
    }

    /// <summary>
    /// 设置不可选状态
    /// </summary>
    public void DisableState(bool isDisable)
    {
        if (m_SpriteName == null)
        {
            m_SpriteName = GetComponent<UISprite>();
        }

        if (m_SpriteName != null)
        {
            if (isDisable)
            {
                m_SpriteName.spriteName = "masking";
            }
            else
            {
                m_SpriteName.spriteName = "Button03Nor";
            }
        }

        m_AttrSel.gameObject.SetActive(false);
        IsSelect = false;
    }

    /// <summary>
    /// 设置选择状态
    /// </summary>
    public void SetSelectState(bool val)
    {
        if (m_SpriteName == null)
        {
            m_SpriteName = GetComponent<UISprite>();
        }
        if (m_SpriteName != null && m_SpriteName.spriteName == "masking")
        {
            return;
        }

        if (IsSelect == val)
        {
            return;
        }

        if (m_InheritInstance != null)
        {
            if (!IsSelect && val)
            {
                if (m_InheritInstance.GetSelectAttrCount() >= 3)
                {
                    return;
                }
                IsSelect = val;
                m_InheritInstance.OnAttrSelect(this.mIsMain, mAttrId);
            }
            else if (IsSelect && !val)
            {
                IsSelect = val;
                m_InheritInstance.OnAttrCancelSelect(mIsMain, mAttrId);
            }
        }

        m_AttrSel.gameObject.SetActive(val);
    }

    /// <summary>
    /// Toggles the selection; a masked row ignores clicks.
    /// </summary>
    public void OnClickSelect()
    {
        if (m_SpriteName == null)
        {
            m_SpriteName = GetComponent<UISprite>();
        }
        if (m_SpriteName != null && m_SpriteName.spriteName == "masking")
        {
            return;
        }

        if (IsSelect)
        {
            SetSelectState(false);
        }
        else
        {
            SetSelectState(true);
        }
    }
}
