/// <summary>
/// The mounts the player collected, by mount id (0 .. MaxMountCollectCount-1), each with the
/// seconds left (-1 for a mount kept for good). Listeners learn of changes through
/// delegateMountCollectChanged.
/// </summary>
public class MountParam
{
	public const int MAX_MOUNT_COLLECT = 256;

	public delegate void MountCollectChanged();
	public static MountCollectChanged delegateMountCollectChanged;

	private bool[] m_CollectFlag = new bool[MAX_MOUNT_COLLECT];
	private int[] m_LeftTime = new int[MAX_MOUNT_COLLECT];

	public int MaxMountCollectCount
	{
		get { return MAX_MOUNT_COLLECT; }
	}

	public bool GetMountCollectFlag(int nMountId)
	{
		return nMountId >= 0 && nMountId < MAX_MOUNT_COLLECT && m_CollectFlag[nMountId];
	}

	// Seconds left on a collected mount, -1 for a lasting one, 0 when not collected.
	public int GetMoountLeftTime(int nMountId)
	{
		if (!GetMountCollectFlag(nMountId))
		{
			return 0;
		}
		return m_LeftTime[nMountId];
	}

	public void SetMountCollect(int nMountId, bool bCollect, int nLeftTime)
	{
		if (nMountId < 0 || nMountId >= MAX_MOUNT_COLLECT)
		{
			return;
		}
		m_CollectFlag[nMountId] = bCollect;
		m_LeftTime[nMountId] = bCollect ? nLeftTime : 0;
		if (delegateMountCollectChanged != null)
		{
			delegateMountCollectChanged();
		}
	}

	public void CleanUp()
	{
		for (int i = 0; i < MAX_MOUNT_COLLECT; ++i)
		{
			m_CollectFlag[i] = false;
			m_LeftTime[i] = 0;
		}
	}
}
