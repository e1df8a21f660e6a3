using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using UnityEngine;

namespace Games.Tests
{
	/// <summary>
	/// A logged-in test that also puts its own table rows in (TestTable/X.txt under tests/, read back to
	/// the shipped rows when the test ends), places window prefabs and makes the main player.
	/// </summary>
	public abstract class JobTest : LoggedInTest, IDisposable
	{
		readonly Dictionary<string, string> m_Shipped = new Dictionary<string, string>();

		// The rows of tests/Games.Tests/TestTable/X.txt, under the shipped header, become table X.
		protected void Rows(params string[] tables)
		{
			foreach (string table in tables)
			{
				string path = Path.Combine(AppContext.BaseDirectory, "Table", table + ".txt");
				string shipped = File.ReadAllText(path);
				if (!m_Shipped.ContainsKey(table))
				{
					m_Shipped[table] = shipped;
				}
				File.WriteAllText(path, shipped.Split('\n')[0] + "\n" + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "TestTable", table + ".txt")));
				typeof(TableManager).GetMethod("InitTable_" + table).Invoke(null, null);
			}
		}

		public new void Dispose()
		{
			foreach (KeyValuePair<string, string> shipped in m_Shipped)
			{
				File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Table", shipped.Key + ".txt"), shipped.Value);
				typeof(TableManager).GetMethod("InitTable_" + shipped.Key).Invoke(null, null);
			}
			ObjManager.CleanPools();
			base.Dispose();
		}

		// Until the scene makes the main player on load.
		protected static Obj_MainPlayer MainPlayer(int level)
		{
			if (null == ObjManager.MainPlayer)
			{
				Obj_Init_Data data = new Obj_Init_Data();
				data.m_ServerID = 7;
				data.m_StrName = "Tester";
				data.m_fMoveSpeed = 5f;
				ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_MAIN_PLAYER, data);
			}
			ObjManager.MainPlayer.Level = level;
			return ObjManager.MainPlayer;
		}

		// A blank placeholder prefab at path, until the launcher registers one for every window:
		// the controller with its widget fields filled with children of their type.
		protected static T Prefab<T>(string path, int arraySize = 6) where T : Component
		{
			GameObject root = new GameObject(Path.GetFileName(path));
			root.SetActive(false);
			T view = root.AddComponent<T>();
			Fill(view, root, 2, arraySize);
			Resources.Register(path, root);
			return view;
		}

		protected static void Fill(object target, GameObject owner, int depth, int arraySize)
		{
			foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				UnityEngine.Object existing = f.GetValue(target) as UnityEngine.Object;
				if (null != existing)
				{
					continue;
				}
				Type t = f.FieldType;
				if (t.IsArray && Widget(t.GetElementType()))
				{
					Array a = Array.CreateInstance(t.GetElementType(), arraySize);
					for (int i = 0; i < arraySize; i++)
					{
						a.SetValue(Make(t.GetElementType(), owner, f.Name + i, depth, arraySize), i);
					}
					f.SetValue(target, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Widget(t.GetGenericArguments()[0]))
				{
					IList l = (IList)Activator.CreateInstance(t);
					for (int i = 0; i < arraySize; i++)
					{
						l.Add(Make(t.GetGenericArguments()[0], owner, f.Name + i, depth, arraySize));
					}
					f.SetValue(target, l);
				}
				else if (Widget(t))
				{
					f.SetValue(target, Make(t, owner, f.Name, depth, arraySize));
				}
			}
		}

		static bool Widget(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		static object Make(Type t, GameObject owner, string name, int depth, int arraySize)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = owner.transform;
			if (t == typeof(GameObject))
			{
				return go;
			}
			Component c = t == typeof(Transform) ? go.transform : go.AddComponent(t);
			if (depth > 0 && c is MonoBehaviour)
			{
				Fill(c, go, depth - 1, arraySize);
			}
			return c;
		}
	}
}
