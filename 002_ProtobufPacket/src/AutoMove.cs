using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Walks its character along a list of points, one after another; ResetAutoMove drops the rest
/// of the way (a teleport must not be pulled back onto the old path).
/// </summary>
public class AutoMove : MonoBehaviour
{
	// Distance at which a point counts as reached.
	public const float ARRIVE_DISTANCE = 0.5f;

	private List<Vector3> m_Path = new List<Vector3>();
	private Obj_Char m_Char = null;

	public bool IsAutoMoving
	{
		get { return m_Path.Count > 0; }
	}

	void Awake()
	{
		m_Char = GetComponent<Obj_Char>();
	}

	public void StartAutoMove(List<Vector3> path)
	{
		m_Path = new List<Vector3>(path);
		MoveToNext();
	}

	public void ResetAutoMove()
	{
		m_Path.Clear();
	}

	void Update()
	{
		if (m_Path.Count == 0)
		{
			return;
		}
		Vector3 pos = transform.position;
		Vector3 target = m_Path[0];
		if (Vector2.Distance(new Vector2(pos.x, pos.z), new Vector2(target.x, target.z)) <= ARRIVE_DISTANCE)
		{
			m_Path.RemoveAt(0);
			MoveToNext();
		}
	}

	private void MoveToNext()
	{
		if (m_Path.Count > 0 && m_Char != null)
		{
			m_Char.MoveTo(m_Path[0]);
		}
	}
}
