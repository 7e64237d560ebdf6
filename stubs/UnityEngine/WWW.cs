// Stand-in of Unity's WWW, WWWForm, AssetBundle and Caching (UnityEngine): a WWW makes a real HTTP request at once
// (blocking; the servers are on loopback) and, as in Unity, is seen done from the next frame; file:// reads a file. Asset bundles hold
// blank assets named as asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		byte[] data = new byte[0];
		Texture2D textureValue;

		public string error { get; private set; }
		readonly int doneFrame = Time.frameCount + 1;
		public bool isDone { get { return Time.frameCount >= doneFrame; } }
		public byte[] bytes { get { return data; } }
		// Decoded as UTF-8; a byte order mark stays (U+FEFF), as in Unity (the game's API reader relies on it).
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public Texture2D texture
		{
			get
			{
				if (textureValue == null) LoadImageIntoTexture(textureValue = new Texture2D(4, 4));
				return textureValue;
			}
		}
		public AssetBundle assetBundle { get; private set; }

		public WWW(string url) { Send(url, null); }
		// A POST of the form's fields, url-encoded.
		public WWW(string url, WWWForm form) { Send(url, form.data); }
		WWW() { }

		void Send(string url, byte[] postData)
		{
			try
			{
				if (url.StartsWith("file://"))
				{
					data = File.ReadAllBytes(new Uri(url).LocalPath);
					return;
				}
				var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				using (HttpResponseMessage response = client.Send(request))
				{
					data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(data); }
		public void Dispose() { }

		// An asset bundle named after the URL's file name, holding blank assets.
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			Caching.cached.Add(url + "#" + version);
			return new WWW { assetBundle = new AssetBundle { name = url.Substring(url.LastIndexOf('/') + 1) } };
		}

		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public byte[] data
		{
			get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)))); }
		}
	}

	public sealed class AssetBundle : Object
	{
		// A blank asset of that name and type (a texture when a Texture is asked).
		public Object Load(string name) { return Load(name, typeof(Texture2D)); }
		public Object Load(string name, System.Type type) { return Resources.Blank(type, name); }
		public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
	}

	public sealed class Caching
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();
		public static bool IsVersionCached(string url, int version) { return cached.Contains(url + "#" + version); }
	}
}
