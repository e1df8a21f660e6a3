/*
 * A list row that shows one fellow offered for inheriting. Init fills the icon, the name and a
 * formatted pair of main and assist Zz names, or hides all three when given null. It keeps the
 * fellow so a click can hand it to PetWindow_Inherit. Choose and UnChoose toggle only the
 * selection mark, apart from Init.
 */
using UnityEngine;

public class PetInheritItem : MonoBehaviour
{
    public UISprite m_FellowIcon;
    public UILabel m_FellowName;
    public UISprite m_ChooseIcon;
    public UILabel m_AttrName;
    public Fellow m_Fellow;

    public void Init(Fellow fellow, bool showColor)
    {
        if (fellow != null)
        {
            m_Fellow = fellow;
            fellow.SetIcon(m_FellowIcon);
            m_FellowName.text = fellow.Name.ToString();
            string te_AttrName = StrDictionary.GetClientDictionaryString("#{8430}", fellow.GetMainZzName(), fellow.GetAssistZzName());
            if (showColor)
            {
                // With showColor, an NGUI color tag is prefixed to the formatted text, so only
                // this label is tinted.
                m_AttrName.text = "[0DE432]" + te_AttrName;
            }
            else
            {
                m_AttrName.text = te_AttrName;
            }
            m_FellowIcon.gameObject.SetActive(true);
            m_FellowName.gameObject.SetActive(true);
            m_AttrName.gameObject.SetActive(true);
        }
        else
        {
            m_Fellow = null;
            m_FellowIcon.gameObject.SetActive(false);
            m_FellowName.gameObject.SetActive(false);
            m_AttrName.gameObject.SetActive(false);
        }
    }

    public void OnClickMaterialListItem()
    {
        if (PetWindow_Inherit.Instance())
        {
            // Passes the held fellow, which is null for an empty row; the click is dropped when
            // the inherit window is not open.
            PetWindow_Inherit.Instance().OnClickChooseMaterialFellow(m_Fellow);
        }
    }

    public ulong GetFellowGuid()
    {
        if(m_Fellow != null)
        {
            return m_Fellow.Guid;
        }

        // ulong.MaxValue is returned for an empty row and serves as the no-fellow marker when
        // guids are compared.
        return ulong.MaxValue;
    }

    public void Choose()
    {
        m_ChooseIcon.gameObject.SetActive(true);
    }

    public void UnChoose()
    {
        m_ChooseIcon.gameObject.SetActive(false);
    }
}
