// Stand-in of the game server's database: one in-memory world of players (by id and by device) and of the
// records the APIs read and write, seeded with a few other players so that every list the client shows has rows.
// Ids of clothes, items, themes, missions... come from the static tables of src/StaticData.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class Player
	{
		public int Id;
		public string DeviceUID;
		public int Tutorial = 1;                    // 1 new device, 2 player created, 3 tutorial finished
		public string Name = "";
		public int Icon = 1, Constellation = 1;
		public bool AgreeNotification = true;
		public DateTime LastLogin, Day;
		public int GameCoins = 1000, eCurrency = 10, MissionTicket = 1, SystemPoints = 3, SocialPoints;
		public int Like, LoveEnergy, SendFriendStory, ActivePoints;
		public int ThemeNow = 1;
		public List<int> Dressing = new List<int> { 33, 42, 48 };
		public Dictionary<int, Held> Items = new Dictionary<int, Held>();      // by item id: clothes, themes, backgrounds, CGs...
		public List<Mail> Mails = new List<Mail>();
		public Dictionary<int, DateTime> Friends = new Dictionary<int, DateTime>();   // friend id, since
		public HashSet<int> StorySentTo = new HashSet<int>();                  // friends given a story point today
		public Dictionary<int, ChapterRecord> Chapters = new Dictionary<int, ChapterRecord>();
		public List<CalendarRecord> Calendar = new List<CalendarRecord>();
		public Dictionary<string, int> Done = new Dictionary<string, int>();   // achievement action, times done
		public HashSet<int> AchievementsReceived = new HashSet<int>();
		public List<OutfitBox> OutfitBoxes = new List<OutfitBox>();
		public Dictionary<int, DatingRecord> Dating = new Dictionary<int, DatingRecord>();   // by character id
		public Dictionary<int, VogueEntry> Vogue = new Dictionary<int, VogueEntry>();        // by vogue id
		public DateTime AppraiseTime = new DateTime(2000, 1, 1);

		public int InviteId { get { return 100000 + Id; } }
		public string DictionaryCode { get { return "DC" + (Id * 7919 + 10007); } }
		public string ClothNow { get { return string.Join(",", Dressing); } }
	}

	public class Held { public int Quantity; public DateTime Time; }
	public class Mail { public int Id, SenderId, ItemId, Number, TemplateType = 6; public string Title = ""; public bool FriendInvite; public DateTime Time; }
	public class ChapterRecord { public int PlayNumber, Score; public bool Purchased; }
	public class CalendarRecord { public int Id, MissionId, PlayCount, UseOutfitId, Appraisal; }
	public class OutfitBox { public int Id, TargetId, ThemeId; public List<int> Clothes; public DateTime Time; }
	public class DatingRecord { public int Level = 1, Intimacy, GiftBoxes; }   // intimacy within the level
	public class VogueEntry { public string ClothID = ""; public int Count = 3, Integration; }
	public class MissionRecord
	{
		public int Id, PlayerId, MissionId, BgId, Score;
		public List<int> Clothes;
		public DateTime Time;
		public HashSet<int> LikedBy = new HashSet<int>();
	}

	public class TrackEvent { public int PlayerId; public string EventId; public DateTime Time; }

	public class World
	{
		public readonly Dictionary<int, Player> Players = new Dictionary<int, Player>();
		public readonly List<TrackEvent> TrackEvents = new List<TrackEvent>();
		public readonly List<MissionRecord> MissionRecords = new List<MissionRecord>();
		public readonly Dictionary<int, int> HyperlinkClicks = new Dictionary<int, int>();   // merchandise id, physical-shop link clicks
		public readonly Dictionary<int, int> AdClicks = new Dictionary<int, int>();          // ad id, clicks
		public readonly string StaticDataDir;
		// The server's clock: DateTime.Now unless a test fixes it.
		public DateTime? FixedNow;
		public DateTime Now { get { return FixedNow ?? DateTime.Now; } }
		readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>();
		int nextPlayerId = 1, nextId = 1;

		public World(string staticDataDir = null)
		{
			StaticDataDir = staticDataDir ?? FindStaticData();
			Seed();
		}

		// src/StaticData of the checkout: the folder that holds Game.sln, above the current or the program's folder.
		public static string FindStaticData()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
					if (File.Exists(Path.Combine(dir.FullName, "Game.sln")))
						return Path.Combine(dir.FullName, "src", "StaticData");
			throw new DirectoryNotFoundException("src/StaticData not found above " + Directory.GetCurrentDirectory());
		}

		// The rows of a static table (its "allData" array, or whatever array the file holds).
		public List<JObject> Rows(string table)
		{
			List<JObject> rows;
			if (tables.TryGetValue(table, out rows)) return rows;
			string path = Path.Combine(StaticDataDir, table + ".txt");
			JToken json = File.Exists(path) ? JToken.Parse(File.ReadAllText(path)) : new JArray();
			JArray array = json as JArray ?? ((JObject)json).Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault() ?? new JArray();
			return tables[table] = array.OfType<JObject>().ToList();
		}

		public JObject Row(string table, string key, int value) { return Rows(table).FirstOrDefault(r => (int?)r[key] == value); }
		public int NextId() { return nextId++; }
		public Player Find(int id) { Player p; return Players.TryGetValue(id, out p) ? p : null; }
		public Player FindByDevice(string deviceUID)
		{
			return string.IsNullOrEmpty(deviceUID) ? null : Players.Values.FirstOrDefault(p => p.DeviceUID == deviceUID);
		}

		public string ItemType(int itemId) { JObject row = Row("item", "itemID", itemId); return row != null ? (string)row["type"] : "item"; }
		public int ClothItem(int clothId) { JObject row = Row("cloth", "clothID", clothId); return row != null ? (int)row["itemID"] : 1000 + clothId; }
		public int? ClothOfItem(int itemId) { JObject row = Row("cloth", "itemID", itemId); return row != null ? (int?)row["clothID"] : null; }
		public bool IsCloth(int clothId) { return Row("cloth", "clothID", clothId) != null; }
		public List<int> Clothes(Player p) { return p.Items.Keys.Select(ClothOfItem).Where(c => c != null).Select(c => c.Value).ToList(); }

		// Gives an item: the currencies go to their counters, anything else to the player's items.
		public void Give(Player p, int itemId, int amount)
		{
			switch (itemId)
			{
				case 97: p.eCurrency += amount; return;
				case 98: p.MissionTicket += amount; return;
				case 99: p.GameCoins += amount; return;
				case 101: p.SystemPoints += amount; return;
			}
			Held held;
			if (!p.Items.TryGetValue(itemId, out held)) p.Items[itemId] = held = new Held { Time = Now };
			held.Quantity = ItemType(itemId) == "cloth" || ItemType(itemId) == "theme" ? 1 : held.Quantity + amount;
		}

		// A player as the game makes it: starting clothes 33, 42, 48, theme 1, chapter 1 open, a friend, an invitation,
		// a gift mail and a collected outfit of the seeded players.
		public Player CreatePlayer(string deviceUID, string name = "玩家", int tutorial = 3)
		{
			var p = new Player { Id = nextPlayerId++, DeviceUID = deviceUID, Name = name, Tutorial = tutorial, LastLogin = Now, Day = Now.Date };
			Players[p.Id] = p;
			foreach (int cloth in new[] { 33, 42, 48 }) Give(p, ClothItem(cloth), 1);
			foreach (JObject theme in Rows("theme").Take(1))
			{
				Give(p, (int)theme["itemID"], 1);
				foreach (string bg in new[] { "playerBGID", "testroomBGID" })
				{
					JObject row = Row("background", "backgroundID", (int)theme[bg]);
					if (row != null) Give(p, (int)row["itemID"], 1);
				}
			}
			p.Chapters[1] = new ChapterRecord { Purchased = true };
			foreach (int character in Rows("intimacy_level").Select(r => (int)r["character_id"]).Distinct())
				p.Dating[character] = new DatingRecord();
			List<Player> seeds = Players.Values.Where(s => s.DeviceUID != null && s.DeviceUID.StartsWith("seed-") && s != p).ToList();
			if (seeds.Count >= 3)
			{
				MakeFriends(p, seeds[0]);
				p.Mails.Add(new Mail { Id = NextId(), SenderId = seeds[1].Id, FriendInvite = true, Time = Now });
				p.OutfitBoxes.Add(new OutfitBox { Id = NextId(), TargetId = seeds[2].Id, ThemeId = seeds[2].ThemeNow, Clothes = seeds[2].Dressing.ToList(), Time = Now });
			}
			p.Mails.Add(new Mail { Id = NextId(), SenderId = 0, ItemId = 99, Number = 500, Title = "歡迎禮物", Time = Now });
			return p;
		}

		// One event of the tracking log: its code and the player of its data ([{"user_id": "<id>"}]).
		public void Track(string eventId, string data)
		{
			int player = 0;
			try { player = (int?)JArray.Parse(data).First?["user_id"] ?? 0; }
			catch (Newtonsoft.Json.JsonException) { }
			TrackEvents.Add(new TrackEvent { PlayerId = player, EventId = eventId, Time = Now });
		}

		public void MakeFriends(Player a, Player b)
		{
			a.Friends[b.Id] = Now;
			b.Friends[a.Id] = Now;
		}

		// Four other players, friends of each other, with outfits, mission records on every mission and vogue entries.
		void Seed()
		{
			string[] names = { "小美", "小雪", "小安", "小晴" };
			int[][] dress = { new[] { 62, 71, 48, 237 }, new[] { 33, 70, 48, 241, 238 }, new[] { 33, 42, 242 }, new[] { 62, 243 } };
			var seeds = new List<Player>();
			for (int i = 0; i < names.Length; i++)
			{
				Player p = CreatePlayer("seed-" + (i + 1), names[i], 3);
				p.Mails.Clear();
				p.OutfitBoxes.Clear();
				p.Icon = i + 1;
				p.Dressing = dress[i].ToList();
				foreach (int cloth in dress[i]) Give(p, ClothItem(cloth), 1);
				p.LastLogin = Now.AddMinutes(-30 * (i + 1));
				foreach (JObject mission in Rows("outfitmission"))
					MissionRecords.Add(new MissionRecord
					{
						Id = NextId(), PlayerId = p.Id, MissionId = (int)mission["missionID"], BgId = 1, Score = 90 - 15 * i,
						Clothes = p.Dressing.ToList(), Time = Now.AddHours(-i - 1)
					});
				foreach (JObject vogue in Rows("vogue"))
					p.Vogue[(int)vogue["VogueID"]] = new VogueEntry { ClothID = p.ClothNow, Integration = 40 - 10 * i };
				foreach (Player other in seeds) MakeFriends(p, other);
				seeds.Add(p);
			}
		}
	}
}
