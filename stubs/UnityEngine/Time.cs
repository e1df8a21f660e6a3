// Stand-in for the Unity engine: Time, advanced by EngineLoop.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		static float s_Time, s_Delta, s_Real;
		static int s_Frame;

		public static float fixedDeltaTime = 0.02f;
		// How fast game time runs against real time (0 stops it).
		public static float timeScale = 1f;

		public static float time { get { return s_Time; } }
		public static float deltaTime { get { return s_Delta; } }
		// No frame waits on the clock: real time is the frames' time, before timeScale.
		public static float realtimeSinceStartup { get { return s_Real; } }
		public static int frameCount { get { return s_Frame; } }

		internal static void Advance(float seconds)
		{
			s_Frame++;
			s_Real += seconds;
			s_Delta = seconds * timeScale;
			s_Time += s_Delta;
		}
	}
}
