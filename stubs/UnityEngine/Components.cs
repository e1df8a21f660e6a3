// Stand-in for the Unity engine: collider, sound and animation components. No physics, sound or
// animation runs; they keep their state.
namespace UnityEngine
{
	public class BoxCollider : Component
	{
		public bool enabled = true;
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class AudioClip : Object
	{
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		string m_Playing;
		public bool Play(string animation) { m_Playing = animation; return true; }
		public void Stop(string name) { if (m_Playing == name) m_Playing = null; }
	}
}
