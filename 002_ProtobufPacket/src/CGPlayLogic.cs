/*
 * Plays a full-screen movie named after the CG plus ".mp4". For the CG_SDFB movie it also saves
 * the current BGM setting in EnableBGM, mutes BGM, shows the CG background window and sends a
 * leave-copy-scene request with Param 0.
 */
using UnityEngine;
using Games.Chat;
using Games.GlobeDefine;
public class CGPlayLogic : MonoBehaviour {
    public static bool EnableBGM = true;
	public static void PlayCG(string CGName)
	{
		Handheld.PlayFullScreenMovie(CGName+".mp4", Color.black, FullScreenMovieControlMode.Hidden);
		if (CGName == "CG_SDFB")
		{
            if (GameManager.SoundManager != null)
            {
                EnableBGM = GameManager.SoundManager.EnableBGM;
                GameManager.SoundManager.EnableBGM = false;
            }
            GameManager.ShowCGBackGroundWindow(true);

            CG_LEAVE_COPYSCENE_PAK CG_LEAVE_COPYSCENE_MSG = new CG_LEAVE_COPYSCENE_PAK();

            CG_LEAVE_COPYSCENE_MSG.data.Param = 0;

            CG_LEAVE_COPYSCENE_MSG.SendPacket();
		}
	}
}
