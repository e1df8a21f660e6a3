// Stand-in for the Unity engine: coroutines and what they may yield, stepped once a frame by EngineLoop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public sealed class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Root;
		internal readonly string m_MethodName;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		float m_WaitUntil;
		object m_WaitFor;
		int m_LastFrame = -1;
		internal bool m_Done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_Root = routine;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Stack.Clear();
			m_Owner.m_Coroutines.Remove(this);
		}

		// Runs the routine up to its next yield, unless what it waits for is not there yet.
		internal void Step()
		{
			if (m_Done || m_LastFrame == Time.frameCount) return;
			m_LastFrame = Time.frameCount;
			if (Time.time < m_WaitUntil) return;
			if (m_WaitFor is Coroutine && !((Coroutine)m_WaitFor).m_Done) return;
			if (m_WaitFor is AsyncOperation && !((AsyncOperation)m_WaitFor).isDone) return;
			m_WaitFor = null;
			while (m_Stack.Count > 0)
			{
				IEnumerator top = m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (System.Exception e)
				{
					Debug.LogException(e);
					more = false;
					m_Stack.Clear();
				}
				if (m_Done) return;
				if (!more) { if (m_Stack.Count > 0) m_Stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { m_Stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) { m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds; return; }
				if (y is Coroutine) { if (((Coroutine)y).m_Done) continue; m_WaitFor = y; return; }
				if (y is AsyncOperation) { if (((AsyncOperation)y).isDone) continue; m_WaitFor = y; return; }
				// Any other yielded value, including null and WaitForEndOfFrame, resumes at the
				// next frame's step; Unity would resume a WaitForEndOfFrame at the end of the same
				// frame.
				return;
			}
			Stop();
		}
	}
}

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		public bool isDone { get { return m_Done; } }
		/// <summary>
		/// Progress is only ever 0 or 1 here, while Unity reports the fractions in between as
		/// loading goes on.
		/// </summary>
		public float progress { get { return m_Done ? 1f : 0f; } }
	}
}
