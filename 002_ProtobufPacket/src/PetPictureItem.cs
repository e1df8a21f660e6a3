/*
 * One cell in the pet picture window: it shows a fellow type's icon and quality sprite from its
 * data id, and reports clicks to PetWindow_Picture with that id.
 */
using UnityEngine;

public class PetPictureItem : MonoBehaviour
{
    public UISprite	m_Icon;
    public UISprite m_Choose;
    public UISprite m_Quality;

    private int m_FellowId;

    public int GetFellowId()
    {
        return m_FellowId;
    }

    public void Init_Fellow( int fellowId )
    {
        // An id of -1 marks an empty cell and hides all three sprites; m_FellowId is not updated
        // in this branch.
        if ( fellowId == -1 )
        {
            m_Icon.gameObject.SetActive( false );
            m_Choose.gameObject.SetActive( false );
            m_Quality.gameObject.SetActive( false );
        }
        else
        {
            m_FellowId = fellowId;
            // A temporary Fellow with only DataId set is built and used to look up the icon and
            // the quality sprite.
            Fellow fellow = new Fellow();
            fellow.DataId = fellowId;
            fellow.SetIcon( m_Icon );
            m_Icon.gameObject.SetActive( true );

            m_Quality.spriteName = fellow.GetQualityIcon();
            m_Quality.gameObject.SetActive( true );

            // Each fill starts unselected; SetChoose shows the mark.
            m_Choose.gameObject.SetActive( false );
        }
    }

    public void SetChoose( bool b )
    {
        m_Choose.gameObject.SetActive( b );
    }

    public void OnFellowClick()
    {
        if ( PetWindow_Picture.Instance() != null )
        {
            PetWindow_Picture.Instance().OnClickFellowPicture( m_FellowId );
        }
    }
}
