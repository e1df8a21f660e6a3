// Stand-in for the Unity engine: the player loop. The host (example, tests) calls RunFrame to run frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> s_ToDestroy = new List<KeyValuePair<Object, float>>();

		// Seconds one frame lasts.
		public static float FrameTime = 1f / 30f;

		internal static void Register(GameObject go) { s_Objects.Add(go); }
		internal static void Unregister(GameObject go) { s_Objects.Remove(go); }
		internal static List<GameObject> SceneObjects() { return new List<GameObject>(s_Objects); }

		// Objects under a registered asset leave the scene: no lifecycle, not found by Find.
		internal static void SetAsset(Transform t, bool asset)
		{
			GameObject go = t.gameObject;
			if (go.m_IsAsset != asset)
			{
				go.m_IsAsset = asset;
				if (asset) s_Objects.Remove(go);
				else if (!go.m_Destroyed) s_Objects.Add(go);
			}
			foreach (Transform c in t.m_Children) SetAsset(c, asset);
		}

		internal static void QueueDestroy(Object obj, float when)
		{
			s_ToDestroy.Add(new KeyValuePair<Object, float>(obj, when));
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		// Runs frames until `seconds` of game time have passed.
		public static void RunFor(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end) RunFrame();
		}

		// One frame: Start for new scripts, Update, Invoke calls, coroutines, LateUpdate, then destruction and scene loads.
		public static void RunFrame()
		{
			Time.Advance(FrameTime);
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in s_Objects)
				foreach (Component c in go.m_Components)
					if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);

			foreach (MonoBehaviour mb in scripts)
				if (!mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					Lifecycle.Call(mb, "Start");
				}
			foreach (MonoBehaviour mb in scripts)
				if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Lifecycle.Call(mb, "Update");
			foreach (MonoBehaviour mb in scripts)
				if (!mb.m_Destroyed && mb.m_Invokes.Count > 0) mb.RunInvokes();
			foreach (MonoBehaviour mb in scripts)
				foreach (Coroutine co in mb.m_Coroutines.ToArray())
					if (!mb.m_Destroyed && mb.gameObject.activeInHierarchy) co.Step();
			foreach (MonoBehaviour mb in scripts)
				if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Lifecycle.Call(mb, "LateUpdate");

			foreach (KeyValuePair<Object, float> d in s_ToDestroy.ToArray())
			{
				if (d.Value > Time.time) continue;
				s_ToDestroy.Remove(d);
				Object.DestroyImmediate(d.Key);
			}
			SceneManagement.SceneManager.RunPendingLoad();
		}

		// A fresh start for the host (e.g. between tests): every object goes, kept ones too.
		public static void Reset()
		{
			s_ToDestroy.Clear();
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && go.transform.parent == null) Object.DestroyImmediate(go);
		}

		// Destroys every object that was not kept with DontDestroyOnLoad (a scene change).
		internal static void ClearScene()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && go.transform.parent == null && !go.m_KeepOnLoad) Object.DestroyImmediate(go);
		}
	}
}
