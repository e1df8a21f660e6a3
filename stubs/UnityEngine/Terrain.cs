// Stand-in for the Unity engine: Terrain, the ground of a scene. Scenes are not written, so a
// terrain is flat: its height everywhere is that of its object.
namespace UnityEngine
{
	public class Terrain : Behaviour
	{
		static Terrain s_Active;

		// The terrain enabled last.
		public static Terrain activeTerrain { get { return s_Active; } }

		void OnEnable() { s_Active = this; }
		void OnDisable() { if (s_Active == this) s_Active = null; }

		// The ground's height at a world position, above the terrain's own position.
		public float SampleHeight(Vector3 worldPosition) { return 0f; }
	}
}
