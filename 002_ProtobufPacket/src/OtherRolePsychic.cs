using System.Collections.Generic;
using UnityEngine;
using Games.Psychic;

/// <summary>
/// Psychic page of the other-role view: one PsychicSlot per total slot, filled from the viewed
/// role's equipped psychics (psychicDataId/psychicTotalSlot in step) and its last open slot.
/// </summary>
public class OtherRolePsychic : MonoBehaviour
{
	public List<PsychicSlot> m_PsychicSlots = new List<PsychicSlot>();

	public void SetData(ProtobufPacket.GC_RET_VIEWOTHERROLEINFO info)
	{
		List<Psychic> psychicList = new List<Psychic>();
		for (int i = 0; i < info.psychicDataId.Count && i < info.psychicTotalSlot.Count; ++i)
		{
			psychicList.Add(new Psychic(info.psychicDataId[i], info.psychicTotalSlot[i]));
		}
		for (int nSlot = 0; nSlot < m_PsychicSlots.Count; ++nSlot)
		{
			if (m_PsychicSlots[nSlot] != null)
			{
				m_PsychicSlots[nSlot].InitOtherRole(psychicList, info.psychicCurSlot, nSlot);
			}
		}
	}
}
