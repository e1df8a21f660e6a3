// Stand-in for the Unity engine: MonoBehaviour, a script on a GameObject, with its coroutines and Invoke calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
		internal readonly List<Invocation> m_Invokes = new List<Invocation>();

		internal sealed class Invocation
		{
			public string method;
			public float time;
			public float repeat;
		}


		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = Lifecycle.Invoke(this, methodName, value) as IEnumerator;
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine(routine, methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine, methodName);
			m_Coroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine co in m_Coroutines.ToArray())
				if (co.m_Root == routine) co.Stop();
		}
		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.Stop();
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in m_Coroutines.ToArray())
				if (co.m_MethodName == methodName) co.Stop();
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine co in m_Coroutines.ToArray()) co.Stop();
		}

		// Calls the named method after `time` seconds (and then every `repeatRate` seconds).
		public void Invoke(string methodName, float time)
		{
			m_Invokes.Add(new Invocation { method = methodName, time = Time.time + time, repeat = -1f });
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			m_Invokes.Add(new Invocation { method = methodName, time = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke() { m_Invokes.Clear(); }
		public void CancelInvoke(string methodName) { m_Invokes.RemoveAll(i => i.method == methodName); }

		internal void RunInvokes()
		{
			foreach (Invocation inv in m_Invokes.ToArray())
			{
				if (m_Destroyed) return;
				if (!m_Invokes.Contains(inv) || inv.time > Time.time) continue;
				if (inv.repeat > 0f) inv.time += inv.repeat;
				else m_Invokes.Remove(inv);
				Lifecycle.Invoke(this, inv.method, null);
			}
		}

		internal void StopEverything()
		{
			StopAllCoroutines();
			m_Invokes.Clear();
		}
	}
}
