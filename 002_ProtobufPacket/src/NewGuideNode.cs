/// <summary>
/// Steps of the guides that move on when the game reports something rather than on a click:
/// a refine result, skill points arriving.
/// </summary>
public class NewGuideNode
{
	// The skill add-point guides show the skill page at step 3 (SkillInfoLogic).
	public const int SKILLADDPOINT_PAGE_STEP = 3;

	// A refine result moves the refine guide past its "refine" step.
	public static void NextStep_EquipRefine()
	{
		NewGuide.NextStep(GUIDE_TYPE.TYPE_REFINE);
	}

	/// <summary>
	/// With skill points to spend, a skill add-point guide still before its page step goes on to
	/// it; without points it waits.
	/// </summary>
	public static void NextStep_SkillAddPoint()
	{
		if (NewGuide.gType != GUIDE_TYPE.TYPE_SKILLADDPOINT && NewGuide.gType != GUIDE_TYPE.TYPE_SKILLADPOINT_2
			&& NewGuide.gType != GUIDE_TYPE.TYPE_SKILLADPOINT_3 && NewGuide.gType != GUIDE_TYPE.TYPE_SKILLADPOINT_4)
		{
			return;
		}
		if (GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.SkillRemaimPoint <= 0)
		{
			return;
		}
		if (NewGuide.gStep < SKILLADDPOINT_PAGE_STEP)
		{
			NewGuide.gStep = SKILLADDPOINT_PAGE_STEP;
		}
	}
}
