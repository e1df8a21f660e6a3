// Stand-in for the Unity engine: Resources, loading what the host registered for a path, or a text
// file (TextAsset) from the resources folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
		static readonly Dictionary<string, Func<Object>> s_Builders = new Dictionary<string, Func<Object>>();

		// Folder holding text resources: "<folder>/<path>.txt" (or .bytes, .xml, .json) loads as a TextAsset.
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		// What Unity's asset database would hold for `path`. A GameObject registered here leaves the
		// scene (no Awake, Update...); Instantiate makes live copies of it.
		public static void Register(string path, Object asset)
		{
			s_Assets[path] = asset;
			GameObject go = asset as GameObject;
			if (go != null) EngineLoop.SetAsset(go.transform, true);
		}

		// Same, built on the path's first Load (a new registration builds it afresh).
		public static void Register(string path, Func<Object> build)
		{
			s_Assets.Remove(path);
			s_Builders[path] = build;
		}

		internal static void Forget(Object obj)
		{
			foreach (KeyValuePair<string, Object> p in new List<KeyValuePair<string, Object>>(s_Assets))
				if (ReferenceEquals(p.Value, obj)) s_Assets.Remove(p.Key);
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			Func<Object> build;
			if (!s_Assets.ContainsKey(path) && s_Builders.TryGetValue(path, out build)) Register(path, build());
			if (s_Assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset)) return asset;
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
			foreach (string ext in new[] { ".txt", ".bytes", ".xml", ".json", ".csv" })
			{
				string file = Path.Combine(Folder, path + ext);
				if (File.Exists(file))
				{
					TextAsset text = new TextAsset(File.ReadAllBytes(file));
					text.name = Path.GetFileName(path);
					return text;
				}
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_Done = true }; }
	}

	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		public TextAsset() : this(new byte[0]) { }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
		public byte[] bytes { get { return m_Bytes; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
		public override string ToString() { return text; }
	}
}
