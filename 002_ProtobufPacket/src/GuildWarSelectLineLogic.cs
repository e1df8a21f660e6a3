/*
 * Each time it opens, shows one line button for each scene in the guild-war clash info whose scene
 * class and instance IDs are both non-negative.
 */
using UnityEngine;

public class GuildWarSelectLineLogic: MonoBehaviour
{
    public GuildWarLineInfoLogic[] m_LineItems;

    private void OnEnable()
    {
        for (int i = 0; i < m_LineItems.Length; i++)
        {
            m_LineItems[i].gameObject.SetActive(false);
        }

        GuildWarClashInfo guildClashInfo = GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo;
        if (guildClashInfo == null)
        {
            return;
        }

        // Stops at whichever is shorter, the scene list or the button array, so extra scenes get
        // no button. Buttons whose scene is skipped stay hidden from the first loop.
        for (int i = 0; i < guildClashInfo.m_SceneList.Count && i < m_LineItems.Length; i++)
        {
            if (guildClashInfo.m_SceneList[i] != null && guildClashInfo.m_SceneList[i].m_SceneID.m_SceneClassID >= 0
                && guildClashInfo.m_SceneList[i].m_SceneID.m_SceneInstID >= 0)
            {
                m_LineItems[i].InitGuildWarLineInfoLogic(guildClashInfo.m_SceneList[i],i);
                // A valid scene's button is filled in even when the scene is closed, but it stays
                // visible only while sceneOpen is true.
                m_LineItems[i].gameObject.SetActive(guildClashInfo.m_SceneList[i].sceneOpen);
            }
        }
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
