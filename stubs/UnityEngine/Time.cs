// Stand-in for the Unity engine: Time, advanced by EngineLoop.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		static float s_Time, s_Delta;
		static int s_Frame;

		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return s_Time; } }
		public static float deltaTime { get { return s_Delta; } }
		// No frame waits on the clock, so real time is game time.
		public static float realtimeSinceStartup { get { return s_Time; } }
		public static int frameCount { get { return s_Frame; } }

		internal static void Advance(float seconds)
		{
			s_Frame++;
			s_Delta = seconds;
			s_Time += seconds;
		}
	}
}
