// Stand-in for the Unity engine: Instantiate, copying a whole hierarchy with its components and
// pointing references inside the copied hierarchy at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Clone(Object original, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			if (source == null && original is Component) source = ((Component)original).gameObject;
			if (source == null) return CloneAsset(original);

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source.transform, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);

			copy.name = source.name + "(Clone)";
			Transform t = copy.transform;
			if (parent != null) t.SetParent(parent, false);
			EngineLoop.SetAsset(t, parent != null && parent.gameObject.m_IsAsset);
			if (copy.activeInHierarchy) WakeTree(t);
			return map[original];
		}

		static Object CloneAsset(Object original)
		{
			// Every instance field is copied, including private and [NonSerialized] ones, and
			// references are shared rather than copied. Unity instead copies an asset's serialized
			// data and gives [Serializable] class values and arrays new copies.
			Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
			for (Type t = original.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Flags))
					f.SetValue(copy, f.GetValue(original));
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Builds the copied objects, inactive to the engine (an asset) until all is filled in.
		static GameObject CopyTree(Transform src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			EngineLoop.SetAsset(go.transform, true);
			GameObject from = src.gameObject;
			go.m_ActiveSelf = from.m_ActiveSelf;
			go.tag = from.tag;
			go.layer = from.layer;
			Transform t = go.transform;
			t.localPosition = src.localPosition;
			t.localRotation = src.localRotation;
			t.localScale = src.localScale;
			map[from] = go;
			map[src] = t;
			foreach (Component c in from.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				go.AttachComponent(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.m_Children)
				CopyTree(child, map).transform.SetParent(t, false);
			return go;
		}

		// Copies the fields the engine would save: values, strings, engine objects, [Serializable] classes
		// (by value), and arrays/lists of them.
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			Behaviour b = src as Behaviour;
			if (b != null) ((Behaviour)dst).m_Enabled = b.m_Enabled;
			for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
				if (t != typeof(MonoBehaviour) && t != typeof(Behaviour)) CopyDeclared(t, src, dst, map);
		}

		static void CopyDeclared(Type t, object src, object dst, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in t.GetFields(Flags))
			{
				// Private fields are copied whether or not they carry [SerializeField]; only
				// readonly, const and [NonSerialized] fields are skipped. Unity copies only public
				// and [SerializeField] fields.
				if (f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
				object v = f.GetValue(src);
				object r;
				if (Copy(f.FieldType, v, map, out r)) f.SetValue(dst, r);
			}
		}

		static bool Copy(Type type, object v, Dictionary<Object, Object> map, out object result)
		{
			result = v;
			if (type.IsValueType || type == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(type))
			{
				Object o = v as Object;
				Object mapped;
				if ((object)o != null && map.TryGetValue(o, out mapped)) result = mapped;
				return true;
			}
			if (v == null) return false;
			if (Serial(type))
			{
				result = Activator.CreateInstance(type, true);
				for (Type t = type; t != typeof(object); t = t.BaseType) CopyDeclared(t, v, result, map);
				return true;
			}
			if (type.IsArray && Plain(type.GetElementType()))
			{
				Array src = (Array)v;
				Array a = Array.CreateInstance(type.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++)
				{
					object e;
					Copy(type.GetElementType(), src.GetValue(i), map, out e);
					a.SetValue(e, i);
				}
				result = a;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && Plain(type.GetGenericArguments()[0]))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)v)
				{
					object e;
					Copy(type.GetGenericArguments()[0], item, map, out e);
					list.Add(e);
				}
				result = list;
				return true;
			}
			return false;
		}

		static bool Plain(Type t) { return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || Serial(t); }

		// A class of the game's own marked [Serializable], as the engine saves it (not the system's collections or delegates).
		static bool Serial(Type t)
		{
			return t.IsClass && !t.IsArray && !t.IsAbstract && !t.IsGenericType && (t.Attributes & TypeAttributes.Serializable) != 0
				&& !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;
		}

		static void WakeTree(Transform t)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.m_Components.ToArray()) Lifecycle.Wake(c);
			foreach (Transform child in t.m_Children.ToArray()) WakeTree(child);
		}
	}
}
