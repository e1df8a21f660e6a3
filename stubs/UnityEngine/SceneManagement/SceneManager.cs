// Stand-in for the Unity engine: SceneManager. Scenes are not written: loading a scene clears the
// objects not kept with DontDestroyOnLoad, then runs what the host registered for that scene.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal int m_Index;
		internal string m_Name;
		public int buildIndex { get { return m_Index; } }
		public string name { get { return m_Name; } }
	}

	public static class SceneManager
	{
		sealed class Entry { public int index; public string name; public Action build; }
		static readonly List<Entry> s_Scenes = new List<Entry>();
		static Entry s_Pending;
		static AsyncOperation s_PendingOp;
		static Scene s_Active = new Scene { m_Index = 0, m_Name = "" };

		// What a scene holds: `build` creates its objects when the scene is loaded.
		public static void Register(int index, string name, Action build)
		{
			s_Scenes.RemoveAll(e => e.index == index);
			s_Scenes.Add(new Entry { index = index, name = name, build = build });
		}

		public static Scene GetActiveScene() { return s_Active; }

		public static void LoadScene(int sceneBuildIndex) { Queue(Find(e => e.index == sceneBuildIndex, sceneBuildIndex, "")); }
		public static void LoadScene(string sceneName) { Queue(Find(e => e.name == sceneName, -1, sceneName)); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { LoadScene(sceneBuildIndex); return s_PendingOp; }

		static Entry Find(Predicate<Entry> match, int index, string name)
		{
			return s_Scenes.Find(match) ?? new Entry { index = index, name = name };
		}

		// The load happens at the end of the current frame, as in Unity.
		static void Queue(Entry e)
		{
			s_Pending = e;
			s_PendingOp = new AsyncOperation();
		}

		internal static void RunPendingLoad()
		{
			Entry e = s_Pending;
			AsyncOperation op = s_PendingOp;
			if (e == null) return;
			s_Pending = null;
			EngineLoop.ClearScene();
			s_Active = new Scene { m_Index = e.index, m_Name = e.name };
			if (e.build != null) e.build();
			op.m_Done = true;
		}
	}
}
