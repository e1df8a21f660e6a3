/*
 * One spirit slot icon in the other-player formation view. It remembers the spirit id it shows,
 * draws that spirit's texture and quality frame from the spirits table, and forwards clicks to the
 * owning window by its GameObject name.
 */
using UnityEngine;
using Games.Table;

public class OtherRoleSpiritsIcon : MonoBehaviour
{
    public UISprite sprQuality;

    public UITexture texIcon;

    public GameObject objSelect;

    public OtherRoleSpirits otherRoleSpiritsWindow;

    private int m_spiritsID = -1;

    public void OnItemClick()
    {
        otherRoleSpiritsWindow.OnMatrixItemClick(this.gameObject.name);
    }

    public void ShowSelectState(bool bShow)
    {
        objSelect.SetActive(bShow);
    }

    /// <summary>
    /// An id of -1 marks an empty slot and hides both the texture and the frame. The texture is
    /// hidden while it loads, then shown and sized to the loaded image by MakePixelPerfect.
    /// </summary>
    public void SetSpiritsData(int spiritsID)
    {
        m_spiritsID = spiritsID;
        if (spiritsID == -1)
        {
            texIcon.gameObject.SetActive(false);
            sprQuality.gameObject.SetActive(false);
        }

        Tab_Spirits tabSpirits = TableManager.GetSpiritsByID(spiritsID, 0);
        if (tabSpirits == null)
        {
            return;
        }

        texIcon.gameObject.SetActive(false);
        SpiritsData.LoadSpiritsTex(texIcon, tabSpirits.IconTexName);
        texIcon.gameObject.SetActive(true);
        texIcon.MakePixelPerfect();

        sprQuality.spriteName = SpiritsData.GetHeadQualityFrameName(tabSpirits.Quality);
        sprQuality.gameObject.SetActive(true);
    }

    public int GetSpiritsID()
    {
        return m_spiritsID;
    }
}
