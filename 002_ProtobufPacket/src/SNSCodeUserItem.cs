/*
 * Shows a user's name, level and head picture, then activates the cell; Hide deactivates it.
 */
using UnityEngine;
using Games.Chat;

public class SNSCodeUserItem : MonoBehaviour
{
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UITexture m_HeadPic;
    public UISprite m_DeafaultHeadPic;

    public void Init(string name, int level, string headpic, int pro, int sex)
    {
        m_NameLabel.text = name;
        m_LevelLabel.text = Utils.GetLevelName(level);
        // A non-empty headpic is downloaded into the texture, creating the download singleton on
        // first use; otherwise a default head sprite is chosen from profession and sex, and the
        // texture is hidden.
        if (!string.IsNullOrEmpty(headpic))
        {
            if (AsyncImageDownload.Instance == null)
            {
                AsyncImageDownload.CreateSingleton();
            }
            AsyncImageDownload.Instance.LoadQcloudImage(headpic, null, m_HeadPic, AsyncImageDownload.LoadImageStyle.LITTLE);
            m_HeadPic.gameObject.SetActive(true);
            m_DeafaultHeadPic.gameObject.SetActive(false);
        }
        else
        {
            m_DeafaultHeadPic.spriteName = ChatTool.GetChatHeadPic(pro, sex);
            m_HeadPic.gameObject.SetActive(false);
            m_DeafaultHeadPic.gameObject.SetActive(true);
        }

        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
