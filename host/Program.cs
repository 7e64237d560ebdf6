// The start: a short console program that plays Unity's part. It sets the data folder, starts the game server's
// stand-in unless a server URL is given, registers the scene builders, loads the first scene and runs frames;
// typed commands on standard input stand for the player's touches and eyes: tap <path> [method],
// type <path> <text> (or a slider's or a scroll view's value), show, frames <n>, quit. A part of a path may pick
// one of several siblings of that name by its index among the active ones: Grid/Merchandise(Clone)#2 (0 first).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Frames run after the first scene loads and after every tap or type, before the next command
	/// is read.
	/// </summary>
	const int SettleFrames = 90;

	static void Main(string[] args)
	{
		// Without GAME_DATA each run gets a new temporary folder, so files saved by an earlier run
		// are not found.
		Application.persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA") ?? Directory.CreateTempSubdirectory("game-host-").FullName;
		string server = Environment.GetEnvironmentVariable("GAME_SERVER");
		if (string.IsNullOrEmpty(server))
		{
			var own = new GameServer.Server();
			// The in-process server runs only when GAME_SERVER is unset or empty; the URL it
			// returns becomes the server path.
			server = own.Start();
			// GAME_NOW=<yyyy-MM-dd HH:mm> fixes the server's clock, before the host's player is made.
			string now = Environment.GetEnvironmentVariable("GAME_NOW");
			// ParseExact throws on any other layout, which ends the program before a scene loads.
			if (!string.IsNullOrEmpty(now)) own.World.FixedNow = DateTime.ParseExact(now, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
			// The in-process server knows this device as a player past the tutorial, unless GAME_NEW_DEVICE is set.
			// She has one outfit box of her own (what she wears), has read a chapter today (the daily list's first task) and
			// has a gift box of 文宇 (character 1) not yet opened.
			if (Environment.GetEnvironmentVariable("GAME_NEW_DEVICE") == null)
			{
				// She is keyed by the stored DeviceID, else SystemInfo.deviceUniqueIdentifier, so
				// that login by device finds her; 3 is the state request_tutorial_finish sets.
				GameServer.Player me = own.World.CreatePlayer(PlayerPrefs.GetString("DeviceID", SystemInfo.deviceUniqueIdentifier), "玩家", 3);
				// The box holds a copy of her dressing, so later changes to what she wears leave
				// it as it is.
				me.OutfitBoxes.Add(new GameServer.OutfitBox { Id = own.World.NextId(), TargetId = me.Id, ThemeId = me.ThemeNow, Clothes = new List<int>(me.Dressing), Time = own.World.Now });
				me.Done["ReadStory"] = 1;
				// This relies on CreatePlayer having made a dating record for character 1.
				me.Dating[1].GiftBoxes = 1;
			}
		}
		PL.Network.APIConfig.ServerPath = server;
		// Resolved against the chosen server URL, so tracking follows GAME_SERVER too.
		WWWModel.Dis_Url = new Uri(new Uri(server), GameServer.Server.TrackPath).ToString();
		Scenes.Register();
		// The first argument names the first scene; Login is used without one.
		Application.LoadLevel(args.Length > 0 ? args[0] : "Login");
		HostLoop.Frames(SettleFrames);
		string line;
		// Stops at the end of input or on quit.
		while ((line = Console.ReadLine()) != null && Command(line.Trim())) { }
	}

	static bool Command(string line)
	{
		// At most three words, and the third keeps its spaces, so typed text may contain spaces.
		string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		// This looks up the second word for every command, but only tap and type use the result.
		GameObject target = words.Length > 1 ? Find(words[1]) : null;
		switch (words[0])
		{
			case "quit": return false;
			case "show": Show(); return true;
			case "frames":
				// A missing or non-numeric count prints the usage line.
				if (words.Length < 2 || !int.TryParse(words[1], out int count)) goto default;
				HostLoop.Frames(count);
				return true;
			case "tap":
				if (target == null) break;
				// A named method is sent with SendMessage to the object's components, bypassing
				// UICamera.Notify.
				if (words.Length > 2) target.SendMessage(words[2]);
				else UICamera.Notify(target, "OnClick", null);
				HostLoop.Frames(SettleFrames);
				return true;
			case "type":
				string text = words.Length > 2 ? words[2] : "";
				// The first match wins: input, then progress bar, then scroll view. Numbers are
				// parsed in invariant culture, so "0.5" works under any locale; text that is not a
				// number throws.
				if (target != null && target.GetComponent<UIInput>() != null) target.GetComponent<UIInput>().value = text;
				else if (target != null && target.GetComponent<UIProgressBar>() != null) target.GetComponent<UIProgressBar>().value = float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
				else if (target != null && target.GetComponent<UIScrollView>() != null) target.GetComponent<UIScrollView>().DragTo(float.Parse(text, System.Globalization.CultureInfo.InvariantCulture));
				else break;
				HostLoop.Frames(SettleFrames);
				return true;
			default:
				Console.WriteLine("commands: tap <path> [method] | type <path> <text> | show | frames <n> | quit");
				return true;
		}
		// Reached by break: no object found, or type on an object with none of those components.
		Console.WriteLine("no active object " + (words.Length > 1 ? words[1] : ""));
		return true;
	}

	// An active object by its path; "name#i" picks the i-th active object of that name there (the first part: anywhere).
	static GameObject Find(string path)
	{
		// Without '#', GameObject.Find's own path rules apply.
		if (path.IndexOf('#') < 0) return GameObject.Find(path);
		Transform current = null;
		foreach (string part in path.TrimStart('/').Split('/'))
		{
			int mark = part.IndexOf('#');
			string name = mark < 0 ? part : part.Substring(0, mark);
			// A non-numeric index throws and ends the program.
			int index = mark < 0 ? 0 : int.Parse(part.Substring(mark + 1));
			var found = new List<Transform>();
			if (current == null)
			{
				// The first part matches objects of that name anywhere, not only roots, counted in
				// FindObjectsOfType order.
				foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
					if (go.name == name) found.Add(go.transform);
			}
			else
				foreach (Transform child in ActiveChildren(current))
					if (child.name == name) found.Add(child);
			// An index past the matches gives null, reported as no active object.
			if (index >= found.Count) return null;
			current = found[index];
		}
		return current.gameObject;
	}

	static List<Transform> ActiveChildren(Transform t)
	{
		var children = new List<Transform>();
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) children.Add(t.GetChild(i));
		return children;
	}

	// Every active object, by path, with the text of its label.
	static void Show()
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			// Only roots start a walk; each one prints its own subtree.
			if (go.transform.parent != null) continue;
			Show(go.transform, go.name);
		}
	}

	// Where names repeat among the active children, each path part carries its index (name#i).
	static void Show(Transform t, string path)
	{
		UILabel label = t.GetComponent<UILabel>();
		Console.WriteLine(label != null ? path + " \"" + label.text + "\"" : path);
		List<Transform> children = ActiveChildren(t);
		foreach (Transform child in children)
		{
			List<Transform> same = children.FindAll(c => c.name == child.name);
			// The index counts only active siblings of the same name, as Find expects below the
			// first part.
			Show(child, path + "/" + child.name + (same.Count > 1 ? "#" + same.IndexOf(child) : ""));
		}
	}
}
