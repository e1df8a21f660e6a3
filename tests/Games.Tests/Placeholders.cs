using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Games.Tests
{
	/// <summary>
	/// Placeholder prefabs for windows whose pages sit on child objects the launcher's placeholders
	/// don't hold (the bag page, the upgrade pages, the pet star page): the controller on an inactive
	/// root, each public widget field filled with a child of its type (arrays and lists at the size
	/// asked, 3 by default), registered at the window's path.
	/// </summary>
	public static class Placeholders
	{
		public static T Window<T>(UIPathData window, Func<string, int> size = null) where T : Component
		{
			GameObject root = new GameObject(window.name);
			root.SetActive(false);
			Resources.Register(window.path, root);
			return Part<T>(root, size);
		}

		// The component on go with its widget fields filled.
		public static T Part<T>(GameObject go, Func<string, int> size = null) where T : Component
		{
			T part = go.GetComponent<T>() ?? go.AddComponent<T>();
			Fill(part, go, 3, size);
			return part;
		}

		// A page inside a window: an inactive child with its component filled.
		public static T Page<T>(GameObject parent, string name, Func<string, int> size = null) where T : Component
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			go.transform.parent = parent.transform;
			return Part<T>(go, size);
		}

		static void Fill(object target, GameObject owner, int depth, Func<string, int> size)
		{
			foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(target) is UnityEngine.Object set && null != set)
				{
					continue;
				}
				Type t = f.FieldType;
				int count = null == size ? 3 : size(f.Name);
				if (t.IsArray && Widget(t.GetElementType()))
				{
					Array a = Array.CreateInstance(t.GetElementType(), count);
					for (int i = 0; i < count; i++) a.SetValue(Make(t.GetElementType(), owner, f.Name + i, depth), i);
					f.SetValue(target, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Widget(t.GetGenericArguments()[0]))
				{
					IList l = (IList)Activator.CreateInstance(t);
					for (int i = 0; i < count; i++) l.Add(Make(t.GetGenericArguments()[0], owner, f.Name + i, depth));
					f.SetValue(target, l);
				}
				else if (Widget(t))
				{
					f.SetValue(target, Make(t, owner, f.Name, depth));
				}
			}
		}

		static bool Widget(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		static object Make(Type t, GameObject owner, string name, int depth)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = owner.transform;
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			Component c = go.AddComponent(t);
			if (depth > 0 && c is MonoBehaviour && t.Assembly != typeof(GameObject).Assembly) Fill(c, go, depth - 1, null);
			return c;
		}
	}
}
