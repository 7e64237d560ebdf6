// Stand-in of the game's server and of its patch (static-data) server, on 127.0.0.1.
// URL layout (BASE = http://127.0.0.1:PORT):
//   POST BASE/api.php                    form fields method (API name), data (the Send object as JSON); every answer is
//                                        HTTP 200: UTF-8 BOM + {"status":true|false,"data":{...},"error":null|"CODE"}
//   GET  BASE/patch/bundleversion        the bundle-version list {"allData":[BundleVersion...]}: one entry per static
//                                        table, Menu = Folder_txt = the table's key, Path = BASE/patch/<static version>
//   GET  BASE/patch/<version>/<key>      the file src/StaticData/<key>.txt (also with ".txt" or without the version)
//   GET  BASE/icon/<n>.png               a player's photo (a blank 1x1 PNG)
//   POST BASE/pl_api/PlayerDailyStatistic/set_behavior
//                                        the tracking log (WWWModel.Dis_Url): form fields game_id, event_id, data
//                                        ([{"user_id": "<id>", ...}]); kept in World.TrackEvents, answered {"status":true}
// serverHttp = BASE/api.php and serverPatch = BASE/patch, as get_server_list answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class Server
	{
		public readonly World World;
		public int Port { get; private set; }
		public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
		public string Url { get { return BaseUrl + "/api.php"; } }
		public string PatchUrl { get { return BaseUrl + "/patch"; } }
		public const string TrackPath = "/pl_api/PlayerDailyStatistic/set_behavior";
		// What get_server_list answers: the app version (null: the one the client sends), the static version, the status.
		public int? AppVersion;
		public int StaticVersion = 1;
		public int ServerStatus;
		// Every API call received, in order: the API name and its data JSON.
		public readonly List<KeyValuePair<string, string>> Calls = new List<KeyValuePair<string, string>>();

		readonly Api api;
		readonly Dictionary<string, string> faults = new Dictionary<string, string>();
		const string TimeOut = "time-out";
		static readonly byte[] Png = Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
		HttpListener listener;
		Thread thread;

		public Server(string staticDataDir = null)
		{
			World = new World(staticDataDir);
			api = new Api(this);
		}

		// Starts listening on 127.0.0.1 (port 0: a free one) and gives the API URL.
		public string Start(int port = 0)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Port = port;
			listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl + "/");
			listener.Start();
			thread = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
			thread.Start();
			return Url;
		}

		public void Stop()
		{
			if (listener == null) return;
			listener.Close();
			listener = null;
		}

		// The next call of that API answers status:false with the given error code (e.g. ERROR_SYSTEM_902).
		public void FailNext(string apiName, string errorCode) { lock (World) faults[apiName] = errorCode; }

		// The next call of that API gets no answer: HTTP 504, so the client's WWW reports an error, its request is
		// dropped and its 20 s (game time) timer reports ERROR_NETWORK_02; a retry is answered as usual.
		public void TimeOutNext(string apiName) { lock (World) faults[apiName] = TimeOut; }

		void Listen()
		{
			HttpListener l = listener;
			while (l.IsListening)
			{
				HttpListenerContext context;
				try { context = l.GetContext(); }
				catch (Exception) { return; }
				try { Answer(context); }
				catch (Exception) { }
				finally { try { context.Response.Close(); } catch (Exception) { } }
			}
		}

		void Answer(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			string path = context.Request.Url.AbsolutePath.TrimEnd('/');
			Match file = Regex.Match(path, @"^/patch(?:/[^/]*)*/(\w+?)(?:\.txt)?$");
			if (path == "/api.php")
			{
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				var fields = Form(body).Concat(Form(context.Request.Url.Query.TrimStart('?'))).GroupBy(f => f.Key).ToDictionary(g => g.Key, g => g.First().Value);
				string method, data;
				fields.TryGetValue("method", out method);
				fields.TryGetValue("data", out data);
				string json = Call(method ?? "", data);
				if (json == null) { response.StatusCode = 504; return; }
				Send(response, "application/json; charset=utf-8", new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes(json)).ToArray());
			}
			else if (path == "/patch/bundleversion")
				Send(response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(BundleVersions()));
			else if (file.Success && File.Exists(Path.Combine(World.StaticDataDir, file.Groups[1].Value + ".txt")))
				Send(response, "text/plain; charset=utf-8", File.ReadAllBytes(Path.Combine(World.StaticDataDir, file.Groups[1].Value + ".txt")));
			else if (path == TrackPath)
			{
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				Dictionary<string, string> fields = Form(body).GroupBy(f => f.Key).ToDictionary(g => g.Key, g => g.First().Value);
				lock (World) World.Track(fields.ContainsKey("event_id") ? fields["event_id"] : "", fields.ContainsKey("data") ? fields["data"] : "");
				Send(response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes("{\"status\":true}"));
			}
			else if (path.StartsWith("/icon/"))
				Send(response, "image/png", Png);
			else
				response.StatusCode = 404;
		}

		// One API call: its answer's JSON, or null for no answer (a time-out).
		public string Call(string method, string data)
		{
			lock (World)
			{
				Calls.Add(new KeyValuePair<string, string>(method, data));
				string fault;
				if (faults.TryGetValue(method, out fault))
				{
					faults.Remove(method);
					if (fault == TimeOut) return null;
					return Envelope(false, null, fault);
				}
				JObject send;
				try { send = string.IsNullOrEmpty(data) ? new JObject() : JObject.Parse(data); }
				catch (JsonException) { send = new JObject(); }
				try { return Envelope(true, api.Handle(method, send), null); }
				catch (ApiError e) { return Envelope(false, null, e.Code); }
				catch (Exception) { return Envelope(false, null, "ERROR_SYSTEM_901"); }
			}
		}

		static string Envelope(bool status, object data, string error)
		{
			return JsonConvert.SerializeObject(new { status, data = data ?? new object(), error });
		}

		string BundleVersions()
		{
			var rows = Directory.GetFiles(World.StaticDataDir, "*.txt").Select(Path.GetFileNameWithoutExtension).OrderBy(k => k, StringComparer.Ordinal)
				.Select(key => new { Menu = key, Version = StaticVersion, Path = PatchUrl + "/" + StaticVersion, Include = key, Folder = "", Folder_txt = key });
			return JsonConvert.SerializeObject(new { allData = rows });
		}

		static IEnumerable<KeyValuePair<string, string>> Form(string text)
		{
			foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = eq < 0 ? pair : pair.Substring(0, eq), value = eq < 0 ? "" : pair.Substring(eq + 1);
				yield return new KeyValuePair<string, string>(WebUtility.UrlDecode(key), WebUtility.UrlDecode(value));
			}
		}

		static void Send(HttpListenerResponse response, string type, byte[] bytes)
		{
			response.StatusCode = 200;
			response.ContentType = type;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}
	}

	// An answer of status:false with an error code of the errormessage table.
	public class ApiError : Exception
	{
		public readonly string Code;
		public ApiError(string code) : base(code) { Code = code; }
	}
}
