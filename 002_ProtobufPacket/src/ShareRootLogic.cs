using UnityEngine;

/// <summary>
/// Share window (UIInfo.ShareRoot): the screenshot saved at ImagePath() is handed to a platform
/// (moments, WeChat, Weibo, QQ zone, Facebook, Line) or saved to the gallery, with the text of
/// the info label. Once a share has begun the window closes.
/// </summary>
public class ShareRootLogic : MonoBehaviour
{
    public UILabel m_ShareInfoLabel;

    public static string ImagePath()
    {
        return AssetManager.UserDataPath + "/ShareImage.jpg";
    }

    public static void Mis_BeginShare()
    {
        UIManager.CloseUI(UIInfo.ShareRoot);
    }

    string ShareInfo()
    {
        return null != m_ShareInfoLabel ? m_ShareInfoLabel.text : string.Empty;
    }

    public void OnClickMoments()
    {
        PlatformHelper.ShareMoments(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    public void OnClickWeiChat()
    {
        PlatformHelper.ShareWeiChat(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    public void OnClickWeiBo()
    {
        PlatformHelper.ShareWeiBo(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    public void OnClickQQZone()
    {
        PlatformHelper.ShareQQZone(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    public void OnClickFacebook()
    {
        PlatformHelper.ShareFacebook(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    public void OnClickLine()
    {
        PlatformHelper.ShareLine(ImagePath(), ShareInfo());
        Mis_BeginShare();
    }

    /// <summary>
    /// PlatformHelper.SaveImageToGallery ends the share itself.
    /// </summary>
    public void OnClickSaveToGallery()
    {
        PlatformHelper.SaveImageToGallery(ImagePath());
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.ShareRoot);
    }
}
