// Stand-in for the Unity engine: how the engine calls a script's messages (Awake, OnEnable, Start, Update...) by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!s_Cache.TryGetValue(type, out byName)) s_Cache[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (!byName.TryGetValue(name, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
							list.Add(m);
				byName[name] = found = list.ToArray();
			}
			return found;
		}

		// Calls a message with no argument; a Start that returns IEnumerator runs as a coroutine.
		internal static void Call(Component c, string name)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			object r;
			Run(mb, Pick(mb, name, null, false), null, out r);
			if (r is IEnumerator && name == "Start") mb.StartCoroutine((IEnumerator)r);
		}

		internal static object Invoke(MonoBehaviour mb, string name, object arg)
		{
			object result;
			Run(mb, Pick(mb, name, arg, true), arg, out result);
			return result;
		}

		// SendMessage: true when the object had a method of that name to take it.
		internal static bool CallWith(MonoBehaviour mb, string name, object arg)
		{
			return Run(mb, Pick(mb, name, arg, true), arg, out _);
		}

		// With an argument, the method taking it comes first; without, the one taking nothing.
		static MethodInfo Pick(MonoBehaviour mb, string name, object arg, bool withArg)
		{
			MethodInfo none = null, one = null;
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (none == null) none = m; continue; }
				Type t = ps[0].ParameterType;
				if (withArg && one == null && (arg != null ? t.IsInstanceOfType(arg) : !t.IsValueType)) one = m;
			}
			return arg != null ? one ?? none : none ?? one;
		}

		static bool Run(MonoBehaviour mb, MethodInfo m, object arg, out object result)
		{
			result = null;
			if (m == null) return false;
			try
			{
				result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		// Awake, then OnEnable, for a component whose object is active.
		internal static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.m_Awoken) return;
			b.m_Awoken = true;
			Call(b, "Awake");
			if (b.m_Enabled && !b.m_Destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		// Runs a change of the tree or of activeSelf, then gives Awake/OnEnable/OnDisable to what changed.
		internal static void ChangeActivity(Transform top, Action change)
		{
			List<GameObject> all = new List<GameObject>();
			Gather(top, all);
			bool[] before = new bool[all.Count];
			for (int i = 0; i < all.Count; i++) before[i] = all[i].activeInHierarchy;
			change();
			for (int i = 0; i < all.Count; i++)
			{
				GameObject go = all[i];
				if (go.m_Destroyed || before[i] == go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null || b.m_Destroyed) continue;
					if (!before[i])
					{
						if (!b.m_Awoken) Wake(b);
						else if (b.m_Enabled) Call(b, "OnEnable");
					}
					else if (b.m_Awoken)
					{
						if (b.m_Enabled) Call(b, "OnDisable");
						MonoBehaviour mb = b as MonoBehaviour;
						if (mb != null) mb.StopAllCoroutines();
					}
				}
			}
		}

		static void Gather(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform c in t.m_Children) Gather(c, all);
		}
	}
}
