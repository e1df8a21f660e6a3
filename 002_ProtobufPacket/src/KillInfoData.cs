/*
 * Keeps a per-role list of kill and death records and stores it as one JSON line per record in a
 * text file named after the last role GUID. KillInfoList loads the file lazily on first access
 * through ReadKillInfoData. SaveKillInfoData writes the whole list back, overwriting the file.
 * KillInfo implements IComparable so that sorting places the newest records first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;
using Games.Table;
using LitJson;



public class KillInfoData : MonoBehaviour
{
    public class KillInfo : System.IComparable
    {
        private bool m_bIsBeKilled;     //  我是否死亡
        private string m_TargetGuid;    //  目标GUID
        private string m_TargetName;    //  目标名称
        private long m_KillTime;  //  击杀时间

        public KillInfo()
        {
            m_bIsBeKilled = false;
            m_TargetGuid = string.Empty;
            m_TargetName = string.Empty;
            m_KillTime = 0;
        }

        /// <summary>
        /// 是否被击杀
        /// </summary>
        public bool IsBeKilled
        {
            get { return m_bIsBeKilled; }
            set { m_bIsBeKilled = value; }
        }

        /// <summary>
        /// 击杀目标的 GUID
        /// </summary>
        public string TargetGuid
        {
            get { return m_TargetGuid; }
            set { m_TargetGuid = value; }
        }

        /// <summary>
        /// 击杀目标的 名称
        /// </summary>
        public string TargetName
        {
            get { return m_TargetName; }
            set { m_TargetName = value; }
        }

        /// <summary>
        /// 击杀时间
        /// </summary>
        public long KillTime
        {
            get { return m_KillTime; }
            set { m_KillTime = value; }
        }

        /// <summary>
        /// Sorts by descending KillTime: an earlier record returns 1 and so goes after a later one,
        /// e.g. times 100 and 200 sort as 200, 100. Equal times or a non-KillInfo argument give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;

            KillInfo temp = obj as KillInfo;

            if (temp != null)
            {
                if (KillTime < temp.KillTime)
                {
                    result = 1;
                }
                else if(KillTime > temp.KillTime)
                {
                    result = -1;
                }
            }

            return result;
        }
    }

    private static List<KillInfo> m_KillInfoList;

    public static List<KillInfo> KillInfoList
    {
        get
        {
            // Loads only while the list is null, so after a role change ReadKillInfoData must be
            // called again to pick up the other role's file.
            if (m_KillInfoList == null)
            {
                KillInfoData.ReadKillInfoData(KillInfoData.GetKillInfoDataFileName());
            }

            return m_KillInfoList;
        }
    }

    public static void InitDoc()
    {
        Utils.CheckTargetPath(AssetManager.UserDataPath + "/KillInfoDataFolder/");
    }

    public static string GetKillInfoDataFileName()
    {
        // Each role has its own file under KillInfoDataFolder, keyed by
        // PlayerPreferenceData.LastRoleGUID.
        return (AssetManager.UserDataPath + "/KillInfoDataFolder/" + PlayerPreferenceData.LastRoleGUID + ".txt");
    }

    public static void SaveKillInfoData()
    {
        // FileMode.Create truncates an existing file, so the file ends up holding only the current
        // list.
        FileStream fs = new FileStream(GetKillInfoDataFileName(), FileMode.Create);
        StreamWriter sw = new StreamWriter(fs);

        for (int i = 0; i < m_KillInfoList.Count; ++i)
        {
            try
            {
                // A record that fails to serialise is logged and skipped; the other lines are
                // still written.
                string saveData = JsonMapper.ToJson(m_KillInfoList[i]);

                sw.WriteLine(saveData);
            }
            catch (Exception e)
            {
                LogModule.ErrorLog("read ChatDataFileName file error :" + GetKillInfoDataFileName() + " e: " + e.ToString());
            }
        }

        sw.Close();
        fs.Close();
    }

    public static bool ReadKillInfoData(string fileName)
    {
        if (m_KillInfoList == null)
        {
            m_KillInfoList = new List<KillInfo>();            
        }

        // Cleared before the existence check, so a missing file leaves an empty list and returns
        // false.
        m_KillInfoList.Clear();

        if (!File.Exists(fileName))
        {
            return false;
        }
        
        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader sr = new StreamReader(fs);

        while (!sr.EndOfStream)
        {
            try
            {
                string readData = sr.ReadLine();               
                // A line that fails to parse is logged and skipped, so one bad line does not drop
                // the rest.
                m_KillInfoList.Add(JsonMapper.ToObject<KillInfo>(readData));
            }
            catch (Exception e)
            {
                LogModule.ErrorLog("read ChatDataFileName file error :" + fileName + " e: " + e.ToString());
            }
        }

        sr.Close();
        fs.Close();

        return true;
    }
}
