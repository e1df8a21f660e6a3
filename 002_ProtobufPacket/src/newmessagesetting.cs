/*
 * Keeps the on/off state of each push group in a static map keyed by group id and stores it as
 * JSON in the user data folder. Reading first sets every group found in the table to on, then
 * overrides those ids with values from the file. Saving writes the whole map back, and rows read
 * and change the map through the get and set calls.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// JSON form of the settings, with ids as string keys and states as 1 or 0.
/// </summary>
public class AppmsgPushData
{
    public  Dictionary<string, int> m_AppMsgPushInfo = new Dictionary<string, int>();
}

//消息推送
public class AppMessagePushSetData
{                                    //( ID , Status )    Status 1打开 0 关闭
    private static Dictionary<int, bool> m_AppMsgPushInfo = new Dictionary<int, bool>();

    static string m_fileSavePath = AssetManager.UserDataPath + "/AppMsgPushInfo/apppushmsgset.txt";

    public static void InitDoc()
    {
        Utils.CheckTargetPath(AssetManager.UserDataPath + "/AppMsgPushInfo/");
        ReadLocalMsgSetting();
    }

    public static bool ReadLocalMsgSetting()
    {
        m_AppMsgPushInfo.Clear();
        //初始化
        var msgSetGroup = Games.Table.TableManager.GetPushNotificationSetGroup();
        foreach (var itrMsgInfo in msgSetGroup)
        {
            if (itrMsgInfo.Value.Count > 0)
            {
                var msgInfo = itrMsgInfo.Value[0];
                if(null != msgInfo)
                {
                    // Add needs each group's first entry to have a distinct Id; a group not yet in
                    // the file starts switched on.
                    m_AppMsgPushInfo.Add(msgInfo.Id, true);
                }
            }
        }

        try
        {
            string jsonStr = string.Empty;
            if (!Utils.ReadFileString(m_fileSavePath, ref jsonStr))
            {
                // A missing or unreadable file keeps the table defaults and returns false.
                return false;
            }
            AppmsgPushData appDataFromLocal = new AppmsgPushData();

            appDataFromLocal = LitJson.JsonMapper.ToObject<AppmsgPushData>(jsonStr);
			if(null != appDataFromLocal)
			{
				foreach(var itr in appDataFromLocal.m_AppMsgPushInfo)
				{
					int id = -1;
					if(int.TryParse(itr.Key,out id))
					{
						// Ids no longer in the table are dropped. Example: table ids 1 and 2 with
						// file {"1":0,"5":1} give 1 off and 2 on.
						if(m_AppMsgPushInfo.ContainsKey(id))
						{
							m_AppMsgPushInfo[id] = (itr.Value > 0) ? true : false;
						}
					}
				}
			}
            
            return true;
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("read AppMsgPushInfo file error :" + m_fileSavePath + " e: " + e.ToString());
            return false;
        }
    }

    public static void SaveAppMsgPushInfo()
    {
        Utils.CheckTargetPath(AssetManager.UserDataPath + "/AppMsgPushInfo/");
        try
        {
            AppmsgPushData appDataFromLocal = new AppmsgPushData();
            appDataFromLocal.m_AppMsgPushInfo.Clear();

            foreach (var itr in m_AppMsgPushInfo)
            {
                // Booleans are written as 1 or 0 so the reader's greater-than-zero test restores
                // them.
                appDataFromLocal.m_AppMsgPushInfo.Add(itr.Key.ToString(), itr.Value ? 1 : 0);
            }

            string jsonStr = LitJson.JsonMapper.ToJson(appDataFromLocal);
            Utils.WriteStringToFile(m_fileSavePath ,jsonStr);
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("save AppMsgPushInfo path:" + m_fileSavePath + "error : e: " + e.ToString());
        }
    }

    public static bool GetAppPushStatusById(int id)
    {
        if (!m_AppMsgPushInfo.ContainsKey(id))
        {
            // Unknown ids read as off, while ids from the table default to on.
            return false;
        }
        return m_AppMsgPushInfo[id];
    }
    public static void SetAppPushStatusById(int id, bool status)
    {
        // Unknown ids are ignored, so only ids loaded by ReadLocalMsgSetting can change or be
        // saved.
        if (m_AppMsgPushInfo.ContainsKey(id))
        {
            m_AppMsgPushInfo[id] = status;
        }
    }
}
