/*
 * Shows the small icon of each gem inlaid in one equip slot: sprite i shows the gem at index i,
 * and a sprite is hidden when its index has no gem.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class LittleGemItem : MonoBehaviour
{
    public UISprite[] m_GemSprite;

    public void InitInfo(int equipSlot)
    {
        for (int i = 0; i < m_GemSprite.Length; ++i)
        {
            int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, i);
            // A gem id of -1 means index i of this slot holds no gem.
            if (gemId != -1)
            {
                Tab_GemAttr gemAttr = TableManager.GetGemAttrByID(gemId, 0);
                if (gemAttr != null)
                {
                    m_GemSprite[i].spriteName = gemAttr.LittleIcon;
                    m_GemSprite[i].gameObject.SetActive(true);
                }
            }
            else
            {
                m_GemSprite[i].gameObject.SetActive(false);
            }
        }
    }
}
