using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads of the game's files from its CDN.
/// </summary>
public class DownloadHelper
{
    /// <summary>
    /// Fetches path from each CDN of the platform's list (';'-separated base urls) in turn, each
    /// tried up to nTryCount times, and hands delFinish the first download that worked, or the
    /// last one that failed. With no CDN listed, path is fetched as it is (a url or a local file).
    /// </summary>
    public static IEnumerator GetCDNWWW(string path, Action<WWW> delFinish, int nTryCount = 2)
    {
        List<string> urls = new List<string>();
        foreach (string cdn in PlatformHelper.GetCDNUrlList().Split(';'))
        {
            if (!string.IsNullOrEmpty(cdn.Trim()))
            {
                urls.Add(cdn.Trim().TrimEnd('/') + "/" + path);
            }
        }
        if (urls.Count == 0)
        {
            urls.Add(path);
        }

        WWW www = null;
        foreach (string url in urls)
        {
            for (int i = 0; i < nTryCount; i++)
            {
                www = new WWW(url);
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    delFinish(www);
                    yield break;
                }
                LogModule.WarningLog("download failed: " + url + " " + www.error);
            }
        }
        delFinish(www);
    }
}
