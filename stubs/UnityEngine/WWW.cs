// Stand-in of Unity's WWW, WWWForm, AssetBundle and Caching (UnityEngine): a WWW makes a real HTTP request at once
// (blocking; the servers are on loopback) and is done when constructed; file:// reads a file. Asset bundles hold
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

		public string url { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public float uploadProgress { get { return 1f; } }
		public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();
		public byte[] bytes { get { return data; } }
		public int bytesDownloaded { get { return data.Length; } }
		// Decoded as UTF-8; a byte order mark stays (U+FEFF), as Unity's Mono decoding leaves it.
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public Texture2D texture
		{
			get
			{
				if (textureValue == null) { textureValue = new Texture2D(4, 4); textureValue.LoadImage(data); }
				return textureValue;
			}
		}
		public AssetBundle assetBundle { get; private set; }

		public WWW(string url) { Send(url, null, null); }
		public WWW(string url, WWWForm form) { Send(url, form.data, form.headers); }
		public WWW(string url, byte[] postData) { Send(url, postData, null); }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) { Send(url, postData, headers); }

		WWW() { }

		void Send(string address, byte[] postData, Dictionary<string, string> headers)
		{
			url = address;
			try
			{
				if (address.StartsWith("file://"))
				{
					data = File.ReadAllBytes(new Uri(address).LocalPath);
					return;
				}
				var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, address);
				string contentType = "application/x-www-form-urlencoded";
				if (headers != null)
					foreach (var h in headers)
					{
						if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
						else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				using (HttpResponseMessage response = client.Send(request))
				{
					data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					foreach (var h in response.Headers.Concat(response.Content.Headers)) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					responseHeaders["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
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

		// Asset bundles: a bundle named after the URL's file name, holding blank assets.
		public static WWW LoadFromCacheOrDownload(string url, int version) { return LoadFromCacheOrDownload(url, version, 0); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
		{
			Caching.cached.Add(url + "#" + version);
			string name = url.Substring(url.LastIndexOf('/') + 1);
			return new WWW { url = url, assetBundle = new AssetBundle { name = name } };
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}

	// Form fields, sent url-encoded (multipart when it carries binary data).
	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();
		const string Boundary = "----StandInFormBoundary";

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
		{
			files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
		}

		public Dictionary<string, string> headers
		{
			get
			{
				return new Dictionary<string, string> {
					{ "Content-Type", files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=" + Boundary } };
			}
		}

		public byte[] data
		{
			get
			{
				if (files.Count == 0)
					return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
				var body = new MemoryStream();
				Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
				foreach (var f in fields)
					write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
				foreach (var f in files)
				{
					write("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
					body.Write(f.Item2, 0, f.Item2.Length);
					write("\r\n");
				}
				write("--" + Boundary + "--\r\n");
				return body.ToArray();
			}
		}
	}

	public sealed class AssetBundle : Object
	{
		public Object mainAsset { get { return Resources.Blank(typeof(Texture2D), name); } }
		public bool Contains(string assetName) { return true; }
		public Object Load(string assetName) { return LoadAsset(assetName); }
		public Object Load(string assetName, Type type) { return LoadAsset(assetName, type); }
		public Object LoadAsset(string assetName) { return LoadAsset(assetName, typeof(Texture2D)); }
		public Object LoadAsset(string assetName, Type type) { return Resources.Blank(type == typeof(Object) ? typeof(Texture2D) : type, assetName); }
		public T LoadAsset<T>(string assetName) where T : Object { return (T)LoadAsset(assetName, typeof(T)); }
		public AssetBundleRequest LoadAssetAsync(string assetName, Type type) { return new AssetBundleRequest { asset = LoadAsset(assetName, type) }; }
		public Object[] LoadAllAssets() { return new[] { mainAsset }; }
		public string[] GetAllAssetNames() { return new[] { name }; }
		public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
		public static AssetBundle LoadFromFile(string path) { return new AssetBundle { name = Path.GetFileName(path) }; }
		public static AssetBundle LoadFromMemory(byte[] binary) { return new AssetBundle(); }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public sealed class Caching
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();
		public static bool ready { get { return true; } }
		public static bool enabled { get; set; } = true;
		public static long spaceFree { get { return 1L << 32; } }
		public static long spaceOccupied { get { return 0; } }
		public static int expirationDelay { get; set; } = 150 * 24 * 3600;
		public static long maximumAvailableDiskSpace { get; set; } = 1L << 32;
		public static bool IsVersionCached(string url, int version) { return cached.Contains(url + "#" + version); }
		public static bool CleanCache() { cached.Clear(); return true; }
	}
}
