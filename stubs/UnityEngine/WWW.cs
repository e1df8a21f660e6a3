// Stand-in for the Unity engine: WWW, a download (a file, or http(s) on this machine only: no other
// host is reached) run in the background; a coroutine that yields it resumes once it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly Task<byte[]> m_Task;
		public readonly string url;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			m_Task = Fetch(url, postData, headers);
		}

		static async Task<byte[]> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
		{
			Uri uri = new Uri(url, UriKind.RelativeOrAbsolute);
			if (!uri.IsAbsoluteUri || uri.IsFile) return await File.ReadAllBytesAsync(uri.IsAbsoluteUri ? uri.LocalPath : url);
			if (!uri.IsLoopback) throw new HttpRequestException("no network here: " + uri.Host);
			HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
			if (postData != null) request.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers)
					if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
			using (HttpResponseMessage response = await s_Client.SendAsync(request))
			{
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsByteArrayAsync();
			}
		}

		public bool isDone { get { return m_Task.IsCompleted; } }
		public override bool keepWaiting { get { return !isDone; } }
		public float progress { get { return isDone ? 1f : 0f; } }

		public string error
		{
			get
			{
				if (!isDone || !m_Task.IsFaulted) return null;
				Exception e = m_Task.Exception.GetBaseException();
				return e.Message;
			}
		}

		public byte[] bytes { get { return isDone && !m_Task.IsFaulted ? m_Task.Result : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		// Pictures are not decoded (nothing is drawn): the texture only carries the downloaded bytes' name.
		public Texture2D texture { get { return new Texture2D(0, 0) { name = url }; } }

		public void Dispose() { }
	}
}
