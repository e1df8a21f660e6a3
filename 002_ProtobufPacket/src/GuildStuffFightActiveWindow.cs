/*
 * Runs the guild stuff-fight activity window: the guild and personal point labels, one row per
 * open instance line, a team list, and two panels of auto-path targets. Awake builds the auto-path
 * items once from the NPC position table, and each item calls back into OnClickSearchItem with its
 * scene coordinates. FreshGuildLineInfo and ShowTeamLineInfo read the shared static
 * GuildStuffFightData and reuse the rows they created earlier. Rows are hidden rather than
 * destroyed when the data shrinks, so repeated refreshes do not keep creating objects.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Table;

public class GuildStuffFightActiveWindow : MonoBehaviour
{
    public UILabel labelGuildPoint;
    public UILabel labelSelfPoint;
    public UIGrid objGuildLineGrid;
    public GameObject objGuildLineInfo;

    public GameObject objTeamInfo;
    public UIGrid objTeamLineGrid;
    public GameObject objTeamLineWindow;

    public GameObject objAutoSearchItem;
    public GameObject objSubmitNPCSearchRoot;
    public GameObject objCollectNPCSearchRoot;
    public UIGrid gridSubmitNPC;
    public UIGrid gridCollectNPC;

    /// <summary>
    /// Pool of line rows created by FreshGuildLineInfo, kept for reuse on later refreshes and
    /// hidden when the data has fewer entries.
    /// </summary>
    private List<GuildStuffFightLineInfo> m_guildLineDataList = new List<GuildStuffFightLineInfo>();

    /// <summary>
    /// Pool of team rows, grown and reused by ShowTeamLineInfo in the same way as the line rows.
    /// </summary>
    private List<GuildStuffFightTeamInfo> m_teamDataList = new List<GuildStuffFightTeamInfo>();

    void Awake()
    {
        InitSearchItems();
    }

    /// <summary>
    /// Creates one auto-path item per table key and names the object after that key. Only the first
    /// position entry of each key decides the target panel, the label and the coordinates.
    /// </summary>
    void InitSearchItems()
    {
        Dictionary<int, List<Tab_GuildStuffFightNPCPos>> tabInfo= Games.Table.TableManager.GetGuildStuffFightNPCPos();
        foreach (var infoItem in tabInfo)
        {
            GameObject obj = null;
            // ShowListType 1 goes to the submit grid and 2 goes to the collect grid; any other
            // value creates no item for that key.
            if (infoItem.Value[0].ShowListType == 1)
            {
                obj = AssetManager.InstantiateObjToParent(objAutoSearchItem, gridSubmitNPC.transform, infoItem.Key.ToString());
            }
            else if(infoItem.Value[0].ShowListType == 2)
            {
                obj = AssetManager.InstantiateObjToParent(objAutoSearchItem, gridCollectNPC.transform, infoItem.Key.ToString());
            }

            if (null != obj)
            {
                GuildStuffFightSearchItem script = obj.GetComponent<GuildStuffFightSearchItem>();
                script.InitData(this, infoItem.Value[0].ShowListName, infoItem.Value[0].ScenePosX, infoItem.Value[0].ScenePosZ);
            }
        }
        // The grids are repositioned once, after every item has been added, instead of after each
        // one.
        gridSubmitNPC.repositionNow = true;
        gridCollectNPC.repositionNow = true;
    }

    /// <summary>
    /// Outside the big world no path is built. Both search panels are closed whichever branch runs.
    /// </summary>
    public void OnClickSearchItem(float posX, float posZ)
    {
        if ( !GameManager.IsInBigWorld )
        {
            objSubmitNPCSearchRoot.SetActive(false);
            objCollectNPCSearchRoot.SetActive(false);
            return;
        }

        // Height and the other arguments are passed as the fixed values written here. Only the X
        // and Z coordinates from the clicked item change.
        AutoSearchPoint onoSelectedPoint = new AutoSearchPoint(95, posX, posZ, false, 0.0f);
        if (GameManager.AutoSearch)
        {
            GameManager.AutoSearch.BuildPath(onoSelectedPoint);
        }

        objSubmitNPCSearchRoot.SetActive(false);
        objCollectNPCSearchRoot.SetActive(false);
    }

    /// <summary>
    /// Walks the instance info array by index and matches index i to pooled row i. A row is shown
    /// only when SceneData.SceneInstList contains that index, and missing rows are created only for
    /// listed indexes.
    /// </summary>
    public void FreshGuildLineInfo()
    {
        //更新自己帮会积分
        labelSelfPoint.text = StrDictionary.GetClientDictionaryString("#{8459}", GuildStuffFightData.m_selfPoint);
        labelGuildPoint.text = StrDictionary.GetClientDictionaryString("#{8458}", GuildStuffFightData.m_guildPoint);
        for (int i = 0; i < GuildStuffFightData.m_guildInstInfoArray.Count; i++)
        {
            if (i < m_guildLineDataList.Count)
            {
                // An existing row whose line is not in the scene instance list is hidden, not
                // removed, so it can come back on a later refresh.
                if (!SceneData.SceneInstList.Contains(i))
                {
                    m_guildLineDataList[i].gameObject.SetActive(false);
                    continue;
                }
                m_guildLineDataList[i].InitData(i, GuildStuffFightData.m_guildInstInfoArray[i]);
                m_guildLineDataList[i].gameObject.SetActive(true);
            }
            else
            {
                // A line that is not listed gets no new row, so the pool only grows for lines that
                // are present.
                if (!SceneData.SceneInstList.Contains(i))
                {
                    continue;
                }
                GameObject objSelfLine = AssetManager.InstantiateObjToParent(objGuildLineInfo, objGuildLineGrid.transform, i.ToString());
                if (null == objSelfLine)
                {
                    continue;
                }
                GuildStuffFightLineInfo script = objSelfLine.GetComponent<GuildStuffFightLineInfo>();
                if (null == script)
                {
                    continue;
                }
                script.InitData(i, GuildStuffFightData.m_guildInstInfoArray[i]);
                m_guildLineDataList.Add(script);
            }
        }

        // Hides pooled rows past the current data count. For example, with 5 pooled rows and 3
        // info entries, rows 3 and 4 are hidden.
        for (int j = GuildStuffFightData.m_guildInstInfoArray.Count; j < m_guildLineDataList.Count; j++)
        {
            m_guildLineDataList[j].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the team panel and fills it from GuildStuffFightData.m_teamInfo. Existing rows are
    /// reused in order, and new rows are created only when the data is longer than the pool.
    /// </summary>
    public void ShowTeamLineInfo()
    {
        objTeamLineWindow.SetActive(true);
        for (int i = 0; i < GuildStuffFightData.m_teamInfo.Count; i++)
        {
            if (i < m_teamDataList.Count)
            {
                m_teamDataList[i].InitData(GuildStuffFightData.m_teamInfo[i]);
                m_teamDataList[i].gameObject.SetActive(true);
            }
            else
            {
                GameObject objTeam = AssetManager.InstantiateObjToParent(objTeamInfo, objTeamLineGrid.transform, i.ToString());
                GuildStuffFightTeamInfo script = objTeam.GetComponent<GuildStuffFightTeamInfo>();
                if (null == script)
                {
                    continue;
                }
                script.InitData(GuildStuffFightData.m_teamInfo[i]);
                m_teamDataList.Add(script);
            }
        }

        // Rows left over from a longer earlier list are hidden, and then the grid is repositioned
        // so the visible rows close up.
        for (int j = GuildStuffFightData.m_teamInfo.Count; j < m_teamDataList.Count; j++)
        {
            m_teamDataList[j].gameObject.SetActive(false);
        }
        objTeamLineGrid.repositionNow = true;
    }

    public void OnClickHideTeamLineInfo()
    {
        objTeamLineWindow.SetActive(false);
    }

    /// <summary>
    /// The collect and submit panels are mutually exclusive, so showing one always hides the other.
    /// </summary>
    public void OnClickShowCollectNPC()
    {
        objSubmitNPCSearchRoot.SetActive(false);
        objCollectNPCSearchRoot.SetActive(true);
    }

    public void OnClickShowSubmitNPC()
    {
        objSubmitNPCSearchRoot.SetActive(true);
        objCollectNPCSearchRoot.SetActive(false);
    }

    public void OnClickCloseSearch()
    {
        objSubmitNPCSearchRoot.SetActive(false);
        objCollectNPCSearchRoot.SetActive(false);
    }
}
