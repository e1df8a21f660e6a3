/*
 * Polls the gamepad connection every fixed step to set the status and button labels, and the
 * button opens an OK/Cancel box whose callback disconnects when connected and connects otherwise.
 */
using UnityEngine;

public class XiaoJiGamePadController : MonoBehaviour 
{
	public UILabel m_LabelGamePadState;
	public UILabel m_LabelConnectBtn;

	void FixedUpdate()
	{
		if(GamePadController.IsConnected())
		{
			m_LabelGamePadState.text = StrDictionary.GetClientDictionaryString("#{4984}");
			m_LabelConnectBtn.text = StrDictionary.GetClientDictionaryString("#{4985}");
		}
		else
		{
			m_LabelGamePadState.text = StrDictionary.GetClientDictionaryString("#{4983}");
			m_LabelConnectBtn.text = StrDictionary.GetClientDictionaryString("#{4982}");
		}
	}

	//外设连接按钮
	public void OnClickBtnConnet()
	{
		if(GamePadController.IsConnected())
		{
			// The callback is chosen from the connection state at click time, not when the box is
			// confirmed.
			MessageBoxController.OpenOKCancelBox(6919, -1, GamePadController.DisConnectGamePad);
		}
		else
		{
			MessageBoxController.OpenOKCancelBox(6918, -1, GamePadController.ConnectGamePad);
		}
	}
	//关闭
	public void OnClose()
	{
		UIManager.CloseUI(UIInfo.XiaoJiGamePad);
	}
}
