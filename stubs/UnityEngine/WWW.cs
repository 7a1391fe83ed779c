// Stand-in for the engine's WWW: a GET request over real HTTP (or a read of a file:// URL), run in the background; a coroutine that yields it waits until it is done.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : EngineLoop.IWaitable, IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		readonly Task m_task;
		byte[] m_bytes;
		string m_error;

		public WWW(string url)
		{
			m_task = Task.Run(() => Get(url));
		}

		async Task Get(string url)
		{
			try
			{
				if (url.StartsWith("file://"))
				{
					m_bytes = File.ReadAllBytes(new Uri(url).LocalPath);
					return;
				}
				using (HttpResponseMessage res = await s_client.GetAsync(url).ConfigureAwait(false))
				{
					byte[] body = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!res.IsSuccessStatusCode)
						m_error = (int)res.StatusCode + " " + res.ReasonPhrase;
					m_bytes = body;
				}
			}
			catch (Exception e)
			{
				m_error = e.InnerException != null ? e.InnerException.Message : e.Message;
				m_bytes = new byte[0];
			}
		}

		public bool isDone
		{
			get { return m_task.IsCompleted; }
		}

		public float progress
		{
			get { return isDone ? 1f : 0f; }
		}

		// Null while running or on success, as the engine gives it.
		public string error
		{
			get { return isDone ? m_error : null; }
		}

		public byte[] bytes
		{
			get
			{
				m_task.Wait();
				return m_bytes;
			}
		}

		// A texture holding the downloaded image bytes.
		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D();
				t.m_bytes = bytes;
				return t;
			}
		}

		// A bundle holding the downloaded bytes (its assets are not read).
		public AssetBundle assetBundle
		{
			get { return m_error == null ? new AssetBundle { m_bytes = bytes } : null; }
		}

		// No cache here: downloads every time.
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url);
		}

		public void Dispose()
		{
		}
	}
}
