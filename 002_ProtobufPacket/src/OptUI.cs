using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Windows the server opens or closes (GC_OPTUI). The server names a window by its index in the
/// list of UIInfo's window paths, in the order UIInfo declares them.
/// </summary>
public class OptUI
{
	public enum OPTTYPE
	{
		OPTTYPE_OPEN = 0,
		OPTTYPE_CLOSE = 1,
	}

	private static List<UIPathData> m_UIList = null;

	private static List<UIPathData> GetUIList()
	{
		if (m_UIList == null)
		{
			m_UIList = new List<UIPathData>();
			foreach (FieldInfo field in typeof(UIInfo).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				UIPathData path = field.GetValue(null) as UIPathData;
				if (path != null)
				{
					m_UIList.Add(path);
				}
			}
		}
		return m_UIList;
	}

	// An index outside the list is ignored; param goes to the opened window.
	public static void OperateUI(int nIndex, OPTTYPE optType, int param)
	{
		List<UIPathData> uiList = GetUIList();
		if (nIndex < 0 || nIndex >= uiList.Count)
		{
			return;
		}
		switch (optType)
		{
			case OPTTYPE.OPTTYPE_OPEN:
				UIManager.ShowUI(uiList[nIndex], null, param);
				break;
			case OPTTYPE.OPTTYPE_CLOSE:
				UIManager.CloseUI(uiList[nIndex]);
				break;
		}
	}
}
