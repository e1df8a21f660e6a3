/*
 * Shows one slot of the pet grid in one of three states: holding a fellow, locked, or empty. Each
 * state is shown by switching its child sprites on or off. Clicks go to a delegate the caller
 * supplies, or, when none is set, to the PetController singleton. Init_Fellow, Init_Lock and
 * Init_Empty each reset the stored fellow and both state flags together, so whichever of them ran
 * last decides what OnFellowClick does.
 */
using UnityEngine;

public class PetBaseItem : MonoBehaviour
{
    public UISprite m_Icon;
    public UISprite m_Quality;
    public UISprite m_Lock;
    public UISprite m_Disable;
    public UISprite m_Choice;
    public UILabel m_Called;
    public GameObject m_Tishi; 

    /// <summary>
    /// Only Init_Fellow with a non-null fellow stores a reference here; Init_Lock and Init_Empty
    /// set it back to null.
    /// </summary>
    private Fellow m_fellow = null;
    private bool m_islock = false;
    private bool m_isempty = false;
    // 宠物物品点击代理
    public delegate void Click(Fellow fellow);
    /// <summary>
    /// When this is set, OnFellowClick passes the stored fellow to it, which can be null for an
    /// empty slot, and skips the PetController path entirely.
    /// </summary>
    public Click m_delOnClickItem = null;


    public Fellow GetFellow()
    {
        return m_fellow;
    }

    public ulong GetFellowGuid()
    {
        if (m_fellow != null)
        {
            return m_fellow.Guid;
        }
        // ulong.MaxValue marks a slot with no fellow, the same sentinel PetController uses for "no
        // selected GUID".
        return ulong.MaxValue;
    }

    public void Init_Fellow(Fellow fellow, Click click=null)
    {
        if (fellow == null)
        {
            // A null fellow falls back to the empty state but still keeps the click delegate, so a
            // caller can receive clicks on empty slots.
            Init_Empty();
            m_delOnClickItem = click;
            return;
        }
        m_isempty = false;
        m_islock = false;

        m_fellow = fellow;
        m_delOnClickItem = click;
        fellow.SetIcon(m_Icon);
        m_Quality.spriteName = fellow.GetQualityIcon();
        m_Icon.gameObject.SetActive(true);
        m_Quality.gameObject.SetActive(true);
        m_Lock.gameObject.SetActive(false);
        m_Choice.gameObject.SetActive(false);
        // The disable overlay shows when the fellow is not fit for the main player. The choice
        // highlight is cleared here, and PetController sets it again through SetChoose when the
        // slot is selected.
        m_Disable.gameObject.SetActive(!fellow.IsFitForMainPlayer());
        if (m_Called != null)
        {
            m_Called.gameObject.SetActive(fellow.Called);
        }
        if (m_Tishi != null)
        {
            m_Tishi.gameObject.SetActive(false);
        }
    }

    public void Init_Lock()
    {
        m_isempty = false;
        m_islock = true;
        m_fellow = null;
        m_Icon.gameObject.SetActive(false);
        m_Quality.gameObject.SetActive(false);
        m_Lock.gameObject.SetActive(true);
        m_Choice.gameObject.SetActive(false);
        m_Disable.gameObject.SetActive(false);
        if (m_Called != null)
        {
            m_Called.gameObject.SetActive(false);
        }
        if (m_Tishi != null)
        {
            m_Tishi.gameObject.SetActive(false);
        }
    }

    public void Init_Empty()
    {
        m_isempty = true;
        m_islock = false;
        m_fellow = null;
        m_Icon.gameObject.SetActive(false);
        m_Quality.gameObject.SetActive(false);
        m_Lock.gameObject.SetActive(false);
        m_Choice.gameObject.SetActive(false);
        m_Disable.gameObject.SetActive(false);
        if (m_Called != null)
        {
            m_Called.gameObject.SetActive(false);
        }
        if (m_Tishi != null)
        {
            m_Tishi.gameObject.SetActive(false);
        }
    }

    public void SetChoose(bool b)
    {
        m_Choice.gameObject.SetActive(b);
    }

    public void OnFellowClick()
    {
        if (m_delOnClickItem == null)
        {
            if (PetController.Instance() != null)
            {
				// Locked slots start the unlock flow; empty slots and slots without a fellow fall
				// through and do nothing.
				if (m_islock)
				{
					PetController.Instance().OnLockClick();
				}
				else if (m_isempty == false)
				{
					if (m_fellow != null)
					{
						PetController.Instance().OnFellowClick(m_fellow);
					}
				}
            }
        }
        else
        {
            m_delOnClickItem(this.m_fellow);
        }

    }

    public void SetTishi(bool b)
    {
        
        if ( m_Tishi!= null)
        {
            m_Tishi.SetActive(b);
        }
        
    }

}
