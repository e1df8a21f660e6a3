using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Button text and handler for one popup-menu entry. Text that starts with "#{" is a dictionary
/// key.
/// </summary>
public class PopMenuItemInfo
{
    public delegate void ItemOnClick();
    public string m_BtnName = string.Empty;
    public ItemOnClick m_DelClick = null;

    public PopMenuItemInfo(string btnName, ItemOnClick delClick)
    {
		m_BtnName = btnName;
		m_DelClick = delClick;
    }
}

public class PopMenuItem : MonoBehaviour
{
	public UILabel m_BtnLabel = null;

	private PopMenuItemInfo m_Info = null;

	public void Init(PopMenuItemInfo info)
	{
		// With a null info or handler, or text shorter than 2 characters, nothing is set. m_Info
		// then stays null, and OnBtnClick only closes the popup.
		if(info == null || info.m_DelClick == null) return;

		string txt = info.m_BtnName;
		if(txt.Length < 2) return;

		if( txt[0] == '#' && txt[1] == '{' )
		{
			txt = StrDictionary.GetClientDictionaryString(txt);
		}

		m_BtnLabel.text = txt;

		m_Info = info;
	}

	public void OnBtnClick()
	{
		if(m_Info != null && m_Info.m_DelClick != null)
		{
			m_Info.m_DelClick();
		}
		// The popup always closes after the handler runs.
		UIManager.CloseUI(UIInfo.PopMenu);
	}
}
