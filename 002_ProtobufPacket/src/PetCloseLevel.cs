/*
 * Draws an integer closeness level as a row of sprites. The level is split into a tier (the level
 * divided by the slot count) and a remainder. Each slot shows either the current tier's sprite or
 * the previous tier's, depending on whether its index is below the remainder. CleanUp hides every
 * slot first, so each call starts from a blank row.
 */
using Games.Table;
using UnityEngine;

public class PetCloseLevel : MonoBehaviour
{
    public UISprite[] m_CloseSprite;
    private string[] m_Sprite = new string[] { "pet_06", "pet_15", "pet_17" };


    public void CleanUp()
    {
        for (int i = 0; i < m_CloseSprite.Length; ++i)
        {
            if (m_CloseSprite[i] != null)
            {
                m_CloseSprite[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetCloseLevel(int closeLevel)
    {
        CleanUp();
        if (m_Sprite.Length <= 0 || m_CloseSprite.Length <= 0)
        {
            return;
        }

        // Worked example with 3 slots and closeLevel 7: indexPre = 1 and index = 2. The last
        // branch then puts m_Sprite[2] on slot 0 and m_Sprite[1] on slots 1 and 2.
        int indexPre = closeLevel % m_CloseSprite.Length;
        int index = closeLevel / m_CloseSprite.Length;
        // At tier 0 only the first indexPre slots light up, all with the first sprite; for
        // example, level 2 with 3 slots shows two and hides one.
        if (index <= 0)
        {
            for (int i = 0; i < m_CloseSprite.Length; ++i)
            {
                if (m_CloseSprite[i] == null)
                    continue;
                if (i < indexPre)
                {
                    m_CloseSprite[i].spriteName = m_Sprite[0];
                    m_CloseSprite[i].gameObject.SetActive(true);
                }
                else
                {
                    m_CloseSprite[i].gameObject.SetActive(false);
                }
            }
        }
        else if(index >= m_Sprite.Length)
        {
            // At or beyond the last tier every slot shows the final sprite, which caps the
            // display; with 3 slots and 3 sprites this starts at level 9.
            for (int i = 0; i < m_CloseSprite.Length; ++i)
            {
                if (m_CloseSprite[i] == null)
                    continue;
                m_CloseSprite[i].spriteName = m_Sprite[m_Sprite.Length - 1];
                m_CloseSprite[i].gameObject.SetActive(true);
            }
        }
        else
        {
            string preSprite = m_Sprite[index];
            string sprite = m_Sprite[index - 1];

            for (int i = 0; i < m_CloseSprite.Length; ++i)
            {
                if (m_CloseSprite[i] == null)
                    continue;
                if (i < indexPre )
                {
                    m_CloseSprite[i].spriteName = preSprite;
                    m_CloseSprite[i].gameObject.SetActive(true);
                }
                else
                {
                    m_CloseSprite[i].spriteName = sprite;
                    m_CloseSprite[i].gameObject.SetActive(true);
                }                
            }
        }
    }
}
