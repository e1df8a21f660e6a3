// Stand-in for the Unity engine: Time, advanced by EngineLoop.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		static float s_Time, s_Unscaled, s_Delta, s_UnscaledDelta;
		static int s_Frame;

		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333333f;

		public static float time { get { return s_Time; } }
		public static float deltaTime { get { return s_Delta; } }
		public static float unscaledTime { get { return s_Unscaled; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
		public static float realtimeSinceStartup { get { return s_Unscaled; } }
		public static float timeSinceLevelLoad { get { return s_Time; } }
		public static float smoothDeltaTime { get { return s_Delta; } }
		public static int frameCount { get { return s_Frame; } }

		internal static void Advance(float seconds)
		{
			s_Frame++;
			s_UnscaledDelta = seconds;
			s_Unscaled += seconds;
			s_Delta = seconds * timeScale;
			s_Time += s_Delta;
		}
	}
}
