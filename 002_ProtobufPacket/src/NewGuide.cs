/// <summary>
/// The new-player guide in progress: which guide (gType) and which step of it (gStep, from 1).
/// Only one guide runs at a time; starting another replaces it. Windows read the step to put
/// themselves where the guide points (e.g. the skill page at step 3 of the add-point guides).
/// </summary>
public class NewGuide
{
	public static GUIDE_TYPE gType = GUIDE_TYPE.TYPE_NONE;
	public static int gStep = 0;

	public static bool IsInGuide()
	{
		return gType != GUIDE_TYPE.TYPE_NONE;
	}

	// TYPE_NONE or a step below 1 ends the running guide instead.
	public static void StartNewGuide(GUIDE_TYPE type, int nStep)
	{
		if (type == GUIDE_TYPE.TYPE_NONE || nStep < 1)
		{
			CloseNewGuide();
			return;
		}
		gType = type;
		gStep = nStep;
		LogModule.DebugLog("NewGuide: " + type + " step " + nStep);
	}

	// Moves the guide of this type on by one step; another running guide is left alone.
	public static void NextStep(GUIDE_TYPE type)
	{
		if (gType == type)
		{
			gStep++;
		}
	}

	public static void CloseNewGuide()
	{
		gType = GUIDE_TYPE.TYPE_NONE;
		gStep = 0;
	}

	private static void CloseGuide(GUIDE_TYPE type)
	{
		if (gType == type)
		{
			CloseNewGuide();
		}
	}

	// The auto-fight choice ends the mission item guides that lead the player to it.
	public static void NewGuid_CloseAutoFight()
	{
		CloseGuide(GUIDE_TYPE.TYPE_MISITEM);
		CloseGuide(GUIDE_TYPE.TYPE_MISITEM_FIRST);
	}

	// The guild mission guide ends with the guild list it points into.
	public static void NewGuid_CloseGuildMisGuide()
	{
		CloseGuide(GUIDE_TYPE.TYPE_GUILDMIS);
	}

	// The spirits (真灵) guides: while one runs, the spirits window opens no prompts of its own.
	public static bool NewGuid_IsInZhenLinGuide()
	{
		return gType == GUIDE_TYPE.TYPE_ZHENLING_LIANLING || gType == GUIDE_TYPE.TYPE_ZHENLING_SHENGJIE;
	}

	// Another window's message box covers the guide's target, so the guide ends.
	public static void NewGuide_OtherMessageBox()
	{
		CloseNewGuide();
	}
}
