/*
 * Keeps the list of team previews read from a GC_SWORDTEAM_RET_LIST packet. UpdateData empties the
 * list and builds one SwordTeamPreviewInfo per non-empty guid from the packet's parallel arrays.
 * It then sorts the list by team name through SwordTeamSort.
 */
using System.Collections.Generic;

public class SwordTeamList
{
	private List<SwordTeamPreviewInfo> m_SwordTeamInfoList;// 剑派简要信息列表
	
	public SwordTeamList()
	{
		CleanUp();
	}

	public void CleanUp()
	{
		if(m_SwordTeamInfoList == null) {
			m_SwordTeamInfoList = new List<SwordTeamPreviewInfo>();
		}
		
		m_SwordTeamInfoList.Clear();
	}
	
	public List<SwordTeamPreviewInfo> SwordTeamInfoList {
		get {
			return m_SwordTeamInfoList;
		}
		set {
			m_SwordTeamInfoList = value;
		}
	}
	
	public void UpdateData(ProtobufPacket.GC_SWORDTEAM_RET_LIST list)
	{
		m_SwordTeamInfoList.Clear();

		for(int i = 0; i < list.swordteamGuid.Count; ++i)
		{
			SwordTeamPreviewInfo previewInfo = new SwordTeamPreviewInfo();

			 previewInfo.SwordTeamGuid = list.swordteamGuid[i];

			// Entries with guid ulong.MaxValue are dropped. A field whose array is shorter than
			// swordteamGuid stays at its default, which is a null name or a count of 0.
			if(previewInfo.SwordTeamGuid == ulong.MaxValue) {
				continue;
			}
			
			if(i < list.swordteamName.Count) {
				previewInfo.SwordTeamName = list.swordteamName[i];
			}

			if(i < list.swordteamChiefName.Count) {
				previewInfo.SwordTeamChiefName = list.swordteamChiefName[i];
			}
			
			if(i < list.swordteamMemberNum.Count) {
				previewInfo.SwordTeamCurMemberNum = list.swordteamMemberNum[i];
			}
			
			if(i < list.swordteamCombat.Count) {
				previewInfo.SwordTeamCombatValue = list.swordteamCombat[i];
			}
			
			m_SwordTeamInfoList.Add(previewInfo);
		}

		SwordTeamSort(m_SwordTeamInfoList);
	}



	/// <summary>
	/// Sorts a copy with string.Compare, where null names come first, then clears the given list
	/// and refills it in that order. The returned list is the sorted copy, not the argument. Null
	/// input returns null.
	/// </summary>
	public static List<SwordTeamPreviewInfo> SwordTeamSort(List<SwordTeamPreviewInfo> dic) 
	{
		if (dic == null) 
		{
			return null;
		}

		List<SwordTeamPreviewInfo> lst = new List<SwordTeamPreviewInfo>(dic);
		lst.Sort((SwordTeamPreviewInfo s1, SwordTeamPreviewInfo s2)=>{
			return string.Compare(s1.SwordTeamName == null ? null : s1.SwordTeamName.ToString(), s2.SwordTeamName == null ? null : s2.SwordTeamName.ToString());
		});
		
		dic.Clear();
		foreach (var s in lst)
		{
			dic.Add(s);
		}
		return lst;
	}

	
}
