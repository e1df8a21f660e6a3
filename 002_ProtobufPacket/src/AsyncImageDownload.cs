using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads players' own pictures (head pictures kept on the picture cloud) into UITextures in the
/// background; the default sprite shows until the picture is there, and stays when there is none.
/// </summary>
public class AsyncImageDownload : MonoBehaviour
{
    public enum LoadImageStyle
    {
        LITTLE,     // 小头像
        MEDIUM,     // 中头像
    }

    public static AsyncImageDownload Instance = null;

    private Dictionary<string, Texture2D> m_Cache = new Dictionary<string, Texture2D>();

    public static void CreateSingleton()
    {
        if (null != Instance)
        {
            return;
        }
        GameObject obj = new GameObject("AsyncImageDownload");
        GameObject.DontDestroyOnLoad(obj);
        Instance = obj.AddComponent<AsyncImageDownload>();
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Shows the picture at url (at the style's size) in texture; bCache keeps it for the next
    /// request of the same picture.
    /// </summary>
    public void LoadQcloudImage(string url, UISprite defaultSprite, UITexture texture, LoadImageStyle style, bool bCache = false)
    {
        ShowDefault(defaultSprite, texture);
        if (string.IsNullOrEmpty(url) || null == texture)
        {
            return;
        }
        string styledUrl = url + (style == LoadImageStyle.LITTLE ? "?imageView2/1/w/100/h/100" : "?imageView2/1/w/300/h/300");
        Texture2D cached;
        if (m_Cache.TryGetValue(styledUrl, out cached))
        {
            ShowPicture(defaultSprite, texture, cached);
            return;
        }
        StartCoroutine(Download(styledUrl, defaultSprite, texture, bCache));
    }

    private IEnumerator Download(string url, UISprite defaultSprite, UITexture texture, bool bCache)
    {
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            LogModule.WarningLog("image download failed: " + url + " " + www.error);
            yield break;
        }
        Texture2D picture = www.texture;
        if (bCache)
        {
            m_Cache[url] = picture;
        }
        // The item may have gone while the picture came.
        if (null != texture)
        {
            ShowPicture(defaultSprite, texture, picture);
        }
    }

    private static void ShowDefault(UISprite defaultSprite, UITexture texture)
    {
        if (null != defaultSprite)
        {
            defaultSprite.gameObject.SetActive(true);
        }
        if (null != texture)
        {
            texture.gameObject.SetActive(false);
        }
    }

    private static void ShowPicture(UISprite defaultSprite, UITexture texture, Texture2D picture)
    {
        texture.mainTexture = picture;
        texture.gameObject.SetActive(true);
        if (null != defaultSprite)
        {
            defaultSprite.gameObject.SetActive(false);
        }
    }
}
