using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Games.Tests
{
	// TEMPORARY until example/Launcher/Scenes.cs builds every UIInfo window: a blank window prefab
	// with its widget fields filled with children of their type, registered at its path.
	public static class Placeholders
	{
		public static T Window<T>(string path) where T : Component
		{
			T view = Build<T>(System.IO.Path.GetFileName(path));
			Resources.Register(path, view.gameObject);
			return view;
		}

		// An inactive window or page object, no asset: a part of the scene.
		public static T Build<T>(string name) where T : Component
		{
			GameObject root = new GameObject(name);
			root.SetActive(false);
			T view = root.AddComponent<T>();
			Fill(view, root, 3);
			return view;
		}

		public static T Child<T>(GameObject owner, string name) where T : Component
		{
			GameObject go = new GameObject(name);
			go.transform.parent = owner.transform;
			T c = go.AddComponent<T>();
			Fill(c, go, 1);
			return c;
		}

		public static void Fill(object target, GameObject owner, int depth)
		{
			foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				if (f.GetValue(target) is UnityEngine.Object existing && null != existing) continue;
				Type t = f.FieldType;
				if (t.IsArray && Widget(t.GetElementType()))
				{
					Array a = Array.CreateInstance(t.GetElementType(), 3);
					for (int i = 0; i < 3; i++) a.SetValue(Make(t.GetElementType(), owner, f.Name + i, depth), i);
					f.SetValue(target, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Widget(t.GetGenericArguments()[0]))
				{
					IList l = (IList)Activator.CreateInstance(t);
					for (int i = 0; i < 3; i++) l.Add(Make(t.GetGenericArguments()[0], owner, f.Name + i, depth));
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
			return t == typeof(GameObject) || t == typeof(Transform) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		static object Make(Type t, GameObject owner, string name, int depth)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = owner.transform;
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			Component c = go.AddComponent(t);
			if (depth > 0 && c is MonoBehaviour && t.Assembly != typeof(GameObject).Assembly) Fill(c, go, depth - 1);
			return c;
		}

		// TEMPORARY until the main player is made at scene load.
		public static void MainPlayer(int level = 10)
		{
			Obj_Init_Data data = new Obj_Init_Data();
			data.m_ServerID = 7;
			data.m_Guid = 1000;
			data.m_StrName = "Tester";
			data.m_nLevel = level;
			data.m_fMoveSpeed = 5f;
			ObjManager.NewCharacterObj(Games.GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER, data);
			LoggedInTest.Frames(3);
		}
	}
}
