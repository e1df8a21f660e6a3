/*
 * Draws a star level across a fixed row of star sprites, using three sprite names as tiers.
 * SetStarLevel splits the level into a tier (the level divided by the star count) and a remainder.
 * It fills that many stars with the tier's sprite and the rest with the tier below. CleanUp hides
 * every star first and can also be called on its own.
 */
using UnityEngine;

public class PetStarLevel : MonoBehaviour
{
    public UISprite[] m_StarSprite;
    /// <summary>
    /// Tier sprites, lowest first; the tier index is starLevel divided by the star count.
    /// </summary>
    private string[] m_Sprite = new string[] { "pet_10", "pet_16", "pet_18" };

    public void CleanUp()
    {
        int i;

        for ( i = 0; i < m_StarSprite.Length; i++ )
        {
            if ( m_StarSprite[i] != null )
            {
                m_StarSprite[i].gameObject.SetActive( false );
            }
        }
    }

    public void SetStarLevel( int starLevel )
    {
        CleanUp();

        if ( m_Sprite.Length <= 0 || m_StarSprite.Length <= 0 )
        {
            return;
        }

        // With 5 stars and starLevel 7, stepLevel is 2 and level is 1, so two stars use pet_16 and
        // three use pet_10.
        int stepLevel = starLevel % m_StarSprite.Length;
        int level = starLevel / m_StarSprite.Length;

        // Below one full round only the remainder stars appear, all with the first sprite, and the
        // others stay hidden; starLevel 3 with 5 stars shows three stars.
        if ( level <= 0 )
        {
            int i;
            for ( i = 0; i < m_StarSprite.Length; i++ )
            {
                if ( m_StarSprite[i] == null )
                {
                    continue;
                }
                if ( i < stepLevel )
                {
                    m_StarSprite[i].spriteName = m_Sprite[0];
                    m_StarSprite[i].gameObject.SetActive( true );
                }
                else
                {
                    m_StarSprite[i].gameObject.SetActive( false );
                }
            }
        }
        else if ( level >= m_Sprite.Length )
        {
            int i;
            for ( i = 0; i < m_StarSprite.Length; i++ )
            {
                if ( m_StarSprite[i] == null )
                {
                    continue;
                }
                // A level at or beyond the last tier fills every star with the last sprite
                // whatever the remainder, so with 5 stars the values 15 and 17 look the same.
                m_StarSprite[i].spriteName = m_Sprite[m_Sprite.Length - 1];
                m_StarSprite[i].gameObject.SetActive(true);
            }
        }
        else
        {
            string curSprite = m_Sprite[level];
            string lastLevelSprite = m_Sprite[level - 1];

            int i;
            for ( i = 0; i < m_StarSprite.Length; i++ )
            {
                if ( m_StarSprite[i] == null )
                {
                    continue;
                }
                // Every star is shown here: the first stepLevel stars use the current tier's
                // sprite and the rest the previous tier's. A remainder of 0 gives a full row of
                // the previous tier, so 5 with 5 stars shows five pet_10.
                if ( i < stepLevel )
                {
                    m_StarSprite[i].spriteName = curSprite;
                    m_StarSprite[i].gameObject.SetActive( true );
                }
                else
                {
                    m_StarSprite[i].spriteName = lastLevelSprite;
                    m_StarSprite[i].gameObject.SetActive( true );
                }
            }
        }
    }
}
