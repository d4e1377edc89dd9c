// Part of the stand-in for the Unity engine (not Unity's code): WWW and AssetBundle. A file path
// or file:// URL is read at once; an http(s) URL is fetched in the background. An empty or
// unreachable URL gives an error. The bytes are never an asset bundle here.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_Http = new HttpClient() { Timeout = TimeSpan.FromSeconds(20) };

		readonly string m_Url;
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		volatile bool m_Done;
		byte[] m_Bytes;
		string m_Error;

		public WWW(string url)
		{
			m_Url = url;
			if (string.IsNullOrEmpty(url))
			{
				Fail("Empty URL");
			}
			else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				Task.Run(() => Fetch(url));
			}
			else
			{
				try
				{
					string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
					Succeed(File.ReadAllBytes(path));
				}
				catch (Exception e)
				{
					Fail(e.Message);
				}
			}
		}

		async Task Fetch(string url)
		{
			try
			{
				using (HttpResponseMessage response = await s_Http.GetAsync(url, m_Cancel.Token))
				{
					if (!response.IsSuccessStatusCode)
					{
						Fail((int)response.StatusCode + " " + response.ReasonPhrase);
						return;
					}
					Succeed(await response.Content.ReadAsByteArrayAsync(m_Cancel.Token));
				}
			}
			catch (Exception e)
			{
				Fail(e.Message);
			}
		}

		void Succeed(byte[] bytes)
		{
			m_Bytes = bytes;
			m_Done = true;
		}

		void Fail(string error)
		{
			m_Error = error;
			m_Done = true;
		}

		public string url { get { return m_Url; } }
		public bool isDone { get { return m_Done; } }

		// Null when the fetch worked, as in Unity.
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done && m_Bytes != null ? m_Bytes : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		public AssetBundle assetBundle
		{
			get
			{
				if (m_Done && m_Error == null)
				{
					Debug.LogError("The asset bundle '" + m_Url + "' can't be loaded because it was not built with this stand-in.");
				}
				return null;
			}
		}

		public void Dispose()
		{
			m_Cancel.Cancel();
		}
	}

	// No bundle is ever loaded here (WWW.assetBundle is always null); the type is what the game
	// names.
	public sealed class AssetBundle : Object
	{
		public Object mainAsset;

		public Object Load(string name)
		{
			return null;
		}
	}
}
