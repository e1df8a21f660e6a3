// Stand-in for the Unity engine: colliders, sound and animation components. No physics, sound or
// animation runs; they keep their state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class Animation : Behaviour
	{
		string m_Playing;
		public AnimationClip clip;
		public bool playAutomatically = true;
		public bool isPlaying { get { return m_Playing != null; } }
		public bool Play() { m_Playing = clip != null ? clip.name : ""; return true; }
		public bool Play(string animation) { m_Playing = animation; return true; }
		public bool IsPlaying(string name) { return m_Playing == name; }
		public void Stop() { m_Playing = null; }
	}

	public class AnimationClip : Object
	{
		public float length;
	}
}
