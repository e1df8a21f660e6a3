/*
 * Keeps the main player's recently contacted relations in a static list and mirrors it to a JSON
 * file in a folder under the user data path, named after the player's GUID. InitDoc must run
 * first, because it creates both the folder and the list that the other methods use. Adding drops
 * any entry with the same GUID, appends the new one, re-sorts by TimeInfo with the newest first
 * and rewrites the file. Deleting reloads the list from the file before it removes an entry and
 * rewrites. Saving goes through Relation.WriteTo, and loading through Relation.CopyFrom.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecentRelationData : MonoBehaviour {

	static List<Relation> m_RecentRelationData;
    public static void InitDoc()
    {
    
        // check data path and create file
        Utils.CheckTargetPath( AssetManager.UserDataPath+"/RecentRelationdataFolder/" );
        m_RecentRelationData = new List<Relation>();

    }

    public static string GetRecentRelationDataFileName()
    {
        if (ObjManager.MainPlayer == null)
        {
            // With no main player there is no GUID to name the file after, so callers get an empty
            // path instead.
            return string.Empty;
        }
        return AssetManager.UserDataPath+"/RecentRelationdataFolder/"+ ObjManager.MainPlayer.GUID.ToString() + ".txt";
    }
    public static void AddClientRecentRelation(string strGuid, Relation mClientRecentRelation)
    {
        foreach (Relation relationTemp in m_RecentRelationData)
        {
            if (relationTemp == null)
            {
                continue;
            }

            if (relationTemp.Guid.ToString() == strGuid)
            {
                m_RecentRelationData.Remove(relationTemp);
                // Stopping right after Remove is required, because continuing a foreach over a
                // List that has just changed throws. Only the first entry with that GUID is
                // removed.
                break;
            }
        }
        m_RecentRelationData.Add(mClientRecentRelation);
        if (m_RecentRelationData.Count >= 2)
        {
            // Returns -1 when a has the larger TimeInfo, so later times come first; e.g. times 5,
            // 9, 7 sort to 9, 7, 5.
            m_RecentRelationData.Sort(delegate(Relation a, Relation b)
            {
                if (a.TimeInfo > b.TimeInfo)
                {
                    return -1;
                }
                else if (a.TimeInfo < b.TimeInfo)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

        }
        WriteToFile();

    }

    public static void DelClientRecentRelation(string strGuid, string friendGuid)
    {
        // ReadClientRecentRelationData clears the list before reading, so if the file is missing
        // or unreadable this returns with the in-memory list emptied and nothing written.
        if (!ReadClientRecentRelationData(GetRecentRelationDataFileName(), ref m_RecentRelationData))
        {
            return;
        }
        foreach (Relation relationTemp in m_RecentRelationData)
        {
            if (relationTemp == null)
            {
                continue;
            }
            if (relationTemp.Guid.ToString() == friendGuid)
            {
                m_RecentRelationData.Remove(relationTemp);
                break;
            }
        }

        WriteToFile();

    }

    public static void WriteToFile()
    {
        List<RelationData> clientRelationDataTemp = new List<RelationData>();
        clientRelationDataTemp.Clear();
        foreach (Relation clientRelationTemp in m_RecentRelationData)
        {
            if (clientRelationTemp == null)
            {
                continue;
            }

            clientRelationDataTemp.Add(clientRelationTemp.WriteTo());
        }
        try
        {
            string strData = LitJson.JsonMapper.ToJson(clientRelationDataTemp);

            Utils.WriteStringToFile(GetRecentRelationDataFileName(), strData);
        }
        catch (System.Exception e)
        {

            // Failures in serializing or writing are only logged, and the in-memory list keeps the
            // change.
            LogModule.ErrorLog("RecentRelationFileName path:" + GetRecentRelationDataFileName() + "error : e: " + e.ToString());
        }

    }

    public static bool ReadClientRecentRelationData(string fileName, ref List<Relation> recentRelationData)
    {
        recentRelationData.Clear();
        try
        {
            string content = string.Empty;

            if (!Utils.ReadFileString(fileName, ref content))
            {
                return false;
            }

            List<RelationData> clientRelationDataTemp = new List<RelationData>();
            clientRelationDataTemp.Clear();
            // The deserialized list replaces the one created above, and each entry is copied into
            // a new Relation through CopyFrom.
            clientRelationDataTemp = LitJson.JsonMapper.ToObject<List<RelationData>>(content);
            foreach (RelationData clientRelationDataTemp1 in clientRelationDataTemp)
            {
                Relation mClientRelation = new Relation();
                mClientRelation.CopyFrom(clientRelationDataTemp1);
                recentRelationData.Add(mClientRelation);
            }
            return true;
        }
        catch (System.Exception e)
        {
            LogModule.ErrorLog("read RecentRelationFileName file error :" + fileName + " e: " + e.ToString());
            return false;
        }

    }

}
