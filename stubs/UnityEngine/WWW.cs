// Stand-in for the Unity engine's WWW and WWWForm: real HTTP through HttpClient (GET, or POST of the form's fields); a coroutine yielding it waits until it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
	}

	public sealed class WWW
	{
		static readonly HttpClient s_client = new HttpClient();
		readonly Task m_task;
		readonly string m_url;
		byte[] m_bytes = new byte[0];
		string m_error;
		bool m_isBundle;

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			m_url = url;
			m_task = Fetch(url, form);
		}

		public bool isDone { get { return m_task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? m_error : null; } }
		public byte[] bytes { get { m_task.Wait(); return m_bytes; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public AssetBundle assetBundle { get { m_task.Wait(); return m_isBundle && m_error == null ? new AssetBundle { name = m_url } : null; } }

		/// <summary>No content server stands in: the bundle arrives at once, blank; its assets fall back to the built-in ones, as missing art does.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url, Task.CompletedTask) { m_isBundle = true };
		}

		WWW(string url, Task done)
		{
			m_url = url;
			m_task = done;
		}

		async Task Fetch(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await s_client.GetAsync(url).ConfigureAwait(false)
					: await s_client.PostAsync(url, new FormUrlEncodedContent(form.m_fields)).ConfigureAwait(false);
				m_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { m_error = e.InnerException?.Message ?? e.Message; }
		}

	}
}
