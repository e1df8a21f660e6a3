/*
 * Updates the team applicant data in the pool first, then refreshes the team red dot, applicant
 * count and join-team list in whichever of those controllers exist.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_TEAM_SYNC_APPLICANTINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TEAM_SYNC_APPLICANTINFO packet)
	{
		GameManager.PlayerDataPool.TeamInfo.UpdateApplicantInfo(packet);
        
        if (null != LeftInfoController.Instance())
            LeftInfoController.Instance().UpdateTeamRedDotShow();

        if (null != TeamController.Instance())
            TeamController.Instance().UpdateApplicantNum();

        if (null != JoinTeamController.Instance())
            JoinTeamController.Instance().UpdateTeamApplicant();
	}
}
