// Stand-in for the Unity engine: NavMeshAgent, the navigation agent on a character. There is no
// navigation mesh: the agent walks its object in a straight line to the destination at its speed,
// once a frame, until it is stopped or arrives.
namespace UnityEngine
{
	public class NavMeshAgent : MonoBehaviour
	{
		public float speed = 3.5f;
		public float baseOffset;
		public float radius = 0.5f;
		public float height = 2f;
		public float stoppingDistance;
		public bool isStopped;

		Vector3 m_Destination;
		bool m_HasPath;

		public Vector3 destination
		{
			get { return m_HasPath ? m_Destination : transform.position; }
			set { SetDestination(value); }
		}

		public bool hasPath { get { return m_HasPath; } }

		public float remainingDistance
		{
			get { return m_HasPath ? Vector3.Distance(Flat(transform.position), Flat(m_Destination)) : 0f; }
		}

		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			m_HasPath = true;
			isStopped = false;
			return true;
		}

		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		public void ResetPath() { m_HasPath = false; }

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			m_HasPath = false;
			return true;
		}

		void Update()
		{
			if (!m_HasPath || isStopped) return;
			Vector3 pos = transform.position;
			Vector3 to = Flat(m_Destination) - Flat(pos);
			float dist = to.magnitude;
			float step = speed * Time.deltaTime;
			if (dist <= Mathf.Max(step, stoppingDistance))
			{
				transform.position = new Vector3(m_Destination.x, pos.y, m_Destination.z);
				m_HasPath = false;
				return;
			}
			transform.position = pos + to * (step / dist);
		}

		static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0f, v.z); }
	}
}
