using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

/// <summary>
/// Mission tracker of the main UI: one line per held mission (main line first), built from a
/// template item that holds a UILabel and a "Choose" highlight child. Clicking a line walks to
/// the mission (MissionManager.MisItemClickOpt), which also moves the highlight here.
/// </summary>
public class MissionTrack : MonoBehaviour
{
	public UIGrid m_TraceGrid;
	public GameObject m_TraceItem;

	private static MissionTrack m_Instance = null;
	public static MissionTrack Instance()
	{
		return m_Instance;
	}

	private Dictionary<int, GameObject> m_TraceItems = new Dictionary<int, GameObject>();
	private int m_nChooseMisID = -1;

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	void OnEnable()
	{
		InitMisTrace();
	}

	public void InitMisTrace()
	{
		Utils.CleanGrid(m_TraceGrid.gameObject);
		m_TraceItems.Clear();

		List<int> misIDs = MissionManager.GetAllMisID();
		misIDs.Sort((a, b) =>
		{
			int nTypeCmp = ((int)MissionManager.GetMisType(a)).CompareTo((int)MissionManager.GetMisType(b));
			return nTypeCmp != 0 ? nTypeCmp : a.CompareTo(b);
		});

		foreach (int nMisID in misIDs)
		{
			Tab_MisDictionary dic = TableManager.GetMisDictionaryByID(nMisID, 0);
			if (dic == null)
			{
				continue;
			}
			GameObject item = AssetManager.InstantiateObjToParent(m_TraceItem, m_TraceGrid.transform, nMisID.ToString());
			if (item == null)
			{
				continue;
			}
			item.SetActive(true);
			UILabel label = item.GetComponent<UILabel>();
			if (label != null)
			{
				label.text = string.Format(dic.Name, string.Empty) + "\n" + GetTraceText(nMisID, dic);
			}
			UIEventListener.Get(item).onClick = OnTraceItemClick;
			m_TraceItems[nMisID] = item;
		}
		m_TraceGrid.Reposition();
		UpdateChooseState(m_nChooseMisID);
	}

	// The trace text may show the mission's parameters as {0}..{7}; a finished mission shows
	// its hand-in line instead.
	private static string GetTraceText(int nMisID, Tab_MisDictionary dic)
	{
		if (MissionManager.GetMisState(nMisID) == MISSTATE.MISSTATE_COMPLETED && dic.getComitDescCount() > 0)
		{
			return dic.GetComitDescbyIndex(0);
		}
		object[] param = new object[Mission.MAX_PARAM];
		for (int i = 0; i < param.Length; ++i)
		{
			param[i] = MissionManager.GetMisParam(nMisID, i);
		}
		return string.Format(dic.TraceText, param);
	}

	public void UpdateChooseState(int nMisID)
	{
		m_nChooseMisID = nMisID;
		foreach (KeyValuePair<int, GameObject> pair in m_TraceItems)
		{
			Transform choose = pair.Value.transform.Find("Choose");
			if (choose != null)
			{
				choose.gameObject.SetActive(pair.Key == nMisID);
			}
		}
	}

	private void OnTraceItemClick(GameObject item)
	{
		int nMisID;
		if (int.TryParse(item.name, out nMisID))
		{
			MissionManager.MisItemClickOpt(nMisID);
		}
	}
}
