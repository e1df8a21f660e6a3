/*
 * Rating prompt: OK sends a client-behavior packet of type 1, records the choice, starts the
 * app-update coroutine and closes the window; Cancel sends type 2 and closes.
 */
using UnityEngine;

public class AppScoreWindow : UIControllerBase<AppScoreWindow>
{
	private void Awake()
	{
		UIControllerBase<AppScoreWindow>.SetInstance(this);
	}

	public void OnClickOK()
	{
		new CG_CLIENT_BEHAVIOR_PAK
		{
			data = 
			{
				type = 1
			}
		}.SendPacket();
		AppScoreData.OnClickGoToGiveScore();
		AssetLoader.Instance.StartCoroutine(UpdateHelper.ProcessUpdateApp());
		UIManager.CloseUI(UIInfo.AppGiveScore);
	}

	public void OnClickCancel()
	{
		new CG_CLIENT_BEHAVIOR_PAK
		{
			data = 
			{
				type = 2
			}
		}.SendPacket();
		UIManager.CloseUI(UIInfo.AppGiveScore);
	}
}
