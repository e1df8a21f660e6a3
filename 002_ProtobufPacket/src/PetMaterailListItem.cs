/*
 * A material row in the illusion pet window. Init shows a fellow's icon, name and star level
 * through PetStarLevel and activates the row, while a null fellow clears it. A click forwards the
 * held fellow to PetWindow_IllusionCommon and then marks this row chosen. The row never unmarks
 * itself; UnChoose does that.
 */
using UnityEngine;

public class PetMaterailListItem : MonoBehaviour
{
    public UISprite m_MaterialIcon;
    public UILabel m_MaterialName;
    public PetStarLevel m_PetStarLevel;
    public UISprite m_chooseIcon;
    public UILabel m_LevelDesc;
    public Fellow m_Fellow;

    public void Init(Fellow fellow)
    {
        if (fellow != null)
        {
            m_Fellow = fellow;
            fellow.SetIcon(m_MaterialIcon);
            m_MaterialName.text = fellow.Name.ToString();
            m_PetStarLevel.SetStarLevel(fellow.StarLevel);

            // The row's own GameObject is activated as well, so a row hidden earlier shows again
            // once it gets a fellow.
            this.gameObject.SetActive(true);
            m_MaterialIcon.gameObject.SetActive(true);
            m_MaterialName.gameObject.SetActive(true);
            m_PetStarLevel.gameObject.SetActive(true);
            m_LevelDesc.gameObject.SetActive(true);
        }
        else
        {
            // A null fellow clears the name and the held fellow, and hides the icon and stars.
            m_Fellow = null;
            m_MaterialName.text = string.Empty;
            m_MaterialIcon.gameObject.SetActive(false);
            m_PetStarLevel.gameObject.SetActive(false);
        }
    }

    public void OnClickMaterialListItem()
    {
        if (PetWindow_IllusionCommon.Instance())
        {
            PetWindow_IllusionCommon.Instance().OnClickPetMaterialItem(m_Fellow);

            // Choose runs only when the window exists, so a click with no window open leaves the
            // mark unchanged.
            Choose();
        }
    }

    public ulong GetFellowGuid()
    {
        if (m_Fellow != null)
        {
            return m_Fellow.Guid;
        }
        return ulong.MaxValue;
    }

    public void Clear()
    {
        // Clear empties only the name label; the held fellow, icon and stars stay as they were.
        m_MaterialName.text = string.Empty;
    }

    public void Choose()
    {
        m_chooseIcon.gameObject.SetActive(true);
    }

    public void UnChoose()
    {
        m_chooseIcon.gameObject.SetActive(false);
    }
}
