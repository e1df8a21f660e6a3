using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Receive settings of a chat tab: which channels' messages the tab shows. A tab always shows its
/// own channel; by default the Normal tab shows every channel and the other tabs only their own.
/// The choice is kept in PlayerPrefs.
/// </summary>
public class ChatSetupWindow : MonoBehaviour
{
    // Channels with a toggle, in the order of m_ChannelToggle.
    public static readonly GC_CHAT.CHANNELTYPE[] SetupChannels =
    {
        GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL,
        GC_CHAT.CHANNELTYPE.CHANNEL_WORLD,
        GC_CHAT.CHANNELTYPE.CHANNEL_TEAM,
        GC_CHAT.CHANNELTYPE.CHANNEL_GUILD,
        GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY,
        GC_CHAT.CHANNELTYPE.CHANNEL_TELL,
        GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM,
        GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER,
    };

    public UIToggle[] m_ChannelToggle;

    private GC_CHAT.CHANNELTYPE m_CurTabChannel = GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;

    static string GetPrefsKey(GC_CHAT.CHANNELTYPE tabChannel, GC_CHAT.CHANNELTYPE chatChannel)
    {
        return string.Format("ChatSetup_{0}_{1}", (int)tabChannel, (int)chatChannel);
    }

    public static bool IsChannelReceive(GC_CHAT.CHANNELTYPE tabChannel, GC_CHAT.CHANNELTYPE chatChannel)
    {
        if (tabChannel == chatChannel)
        {
            return true;
        }
        int nDefault = (tabChannel == GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL) ? 1 : 0;
        return PlayerPrefs.GetInt(GetPrefsKey(tabChannel, chatChannel), nDefault) == 1;
    }

    public void Show(GC_CHAT.CHANNELTYPE tabChannel)
    {
        m_CurTabChannel = tabChannel;
        gameObject.SetActive(true);
        for (int i = 0; i < SetupChannels.Length && i < m_ChannelToggle.Length; i++)
        {
            m_ChannelToggle[i].value = IsChannelReceive(tabChannel, SetupChannels[i]);
            // The tab's own channel cannot be switched off.
            m_ChannelToggle[i].gameObject.SetActive(SetupChannels[i] != tabChannel);
        }
    }

    public void OnClickOK()
    {
        for (int i = 0; i < SetupChannels.Length && i < m_ChannelToggle.Length; i++)
        {
            if (SetupChannels[i] != m_CurTabChannel)
            {
                PlayerPrefs.SetInt(GetPrefsKey(m_CurTabChannel, SetupChannels[i]), m_ChannelToggle[i].value ? 1 : 0);
            }
        }
        PlayerPrefs.Save();
        gameObject.SetActive(false);
    }

    public void OnClickCancel()
    {
        gameObject.SetActive(false);
    }
}
