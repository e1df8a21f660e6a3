// Stand-in for the Unity engine: Application, SystemInfo, Random and the platform enum.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
	}

	public static class Application
	{
		static string s_Persistent;

		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static bool isQuitting;

		/// <summary>
		/// The platform is always LinuxPlayer here, while Unity reports the platform the game
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string version { get { return "1.0"; } }
		public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }

		// A folder under the temp dir, made once per run.
		public static string persistentDataPath
		{
			get
			{
				if (s_Persistent == null)
				{
					s_Persistent = Path.Combine(Path.GetTempPath(), "GamesClient", "persistent");
					Directory.CreateDirectory(s_Persistent);
				}
				return s_Persistent;
			}
		}

		/// <summary>
		/// Quit and OpenURL only log, and Quit also sets isQuitting; Unity instead closes the
		/// player or opens the link.
		/// </summary>
		public static void Quit() { isQuitting = true; Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
	}

	public static class SystemInfo
	{
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		public static float value { get { return (float)s_Random.NextDouble(); } }
		// max is excluded for ints, included for floats, as in Unity.
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
	}
}
