// Stand-in of the game server's API: one short handler per API name the client sends (the APIName of each
// BaseAPI<Send,Response> of the game), answered from the World and the request with the fields of that API's Response.
// Reads give the player's data, writes change it, spending checks the balance and fails with a code of the
// errormessage table: ERROR_PLAYER_101 coins, 102 diamonds (eCurrency), 103 tickets or story points, 104 player not
// found; an unknown player is ERROR_SYSTEM_903 (session expired), a player used from another device ERROR_SYSTEM_902.
//
// The scoring rule (every score): an outfit scores 20 points per cloth the player wears (the dressing last saved with
// save_player_cloth_now), at most 100. Appraisal = 1 + score / 25 (1..5); on a dating mission 1 + score / 40 (1..3).
// The reward is coins (item 99) equal to the score, plus love energy equal to the appraisal (story, calendar, theme
// missions) or the appraisal added to the character's intimacy (dating: intimacy counts within the level, from level 1;
// reaching the level's intimacy_level value goes to the next level, restarts the count and adds a gift box).
// A story chapter's score is in hearts: a selection scores the hearts of its selection row and gives that row's coins,
// an outfit-mission chapter scores its appraisal. Rankings order the players' best scores, highest first; rank_rise
// when the score beats the player's earlier best on that mission.
// Appraising a vogue (send_contestants_result) gives its champion 3 points, the second 2, the two others 1 each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	class Api
	{
		readonly Server server;
		readonly World world;
		readonly Dictionary<string, Func<Request, object>> handlers;
		// Face and hair cloth ids of each player icon, as the client's PlayerIconDAO has them.
		static readonly Dictionary<int, int[]> IconClothes = new Dictionary<int, int[]>
		{
			{ 1, new[] { 239, 71 } }, { 2, new[] { 237, 241 } }, { 3, new[] { 238, 242 } }, { 4, new[] { 240, 243 } }
		};

		class Request
		{
			public JObject Send;
			public Api Api;
			Player me;
			public int Int(string key) { JToken t = Send[key]; return t == null || t.Type == JTokenType.Null ? 0 : (int)t; }
			public string Str(string key) { return (string)Send[key] ?? ""; }
			public List<int> Ints(string key) { JArray a = Send[key] as JArray; return a == null ? new List<int>() : a.Select(t => (int)t).ToList(); }
			// The calling player, by player_id (else by device); the device must be the player's.
			public Player Me
			{
				get
				{
					if (me != null) return me;
					string device = Str("deviceUID");
					Player p = Int("player_id") > 0 ? Api.world.Find(Int("player_id")) : Api.world.FindByDevice(device);
					if (p == null) throw new ApiError("ERROR_SYSTEM_903");
					if (device != "" && p.DeviceUID != device) throw new ApiError("ERROR_SYSTEM_902");
					Api.NewDay(p);
					return me = p;
				}
			}
			public Player Target(string key)
			{
				Player p = Api.world.Find(Int(key));
				if (p == null) throw new ApiError("ERROR_PLAYER_104");
				return p;
			}
		}

		public object Handle(string method, JObject send)
		{
			Func<Request, object> handler;
			if (!handlers.TryGetValue(method, out handler)) throw new KeyNotFoundException("no API " + method);
			return handler(new Request { Send = send, Api = this });
		}

		string T(DateTime t) { return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
		int Minutes(DateTime t) { return Math.Max(0, (int)(world.Now - t).TotalMinutes); }
		string Icon(Player p) { return server.BaseUrl + "/icon/" + p.Icon + ".png"; }
		static object Reward(int itemID, int amount) { return new { itemID, amount }; }
		static object Success(bool success) { return new { success }; }
		IEnumerable<Player> Others(Player me) { return world.Players.Values.Where(p => p != me && p.Tutorial >= 2).OrderBy(p => p.Id); }

		object PlayerData(Player p)
		{
			return new
			{
				Playerid = p.Id, PlayerName = p.Name, p.SystemPoints, p.SocialPoints, p.GameCoins, p.eCurrency, cloth_now = p.ClothNow,
				theme_now = p.ThemeNow, invite_id = p.InviteId, p.SendFriendStory, p.Like, IconPath = Icon(p), p.MissionTicket,
				loveEnergy = p.LoveEnergy, cloth_type = "", constellation = p.Constellation, agreeNotification = p.AgreeNotification
			};
		}

		object Friend(Player p) { return new { playerID = p.Id, name = p.Name, icon = Icon(p), loginTime = Minutes(p.LastLogin) }; }
		object Held(int id, Held h) { return new { itemID = id, itemType = world.ItemType(id), quantity = h.Quantity, dateTime = T(h.Time) }; }

		object MailData(Mail m)
		{
			Player sender = world.Find(m.SenderId);
			return new { mailID = m.Id, SenderID = m.SenderId, Sender = sender != null ? sender.Name : "系統", time = T(m.Time) };
		}

		object Box(OutfitBox b)
		{
			return new { OutfitBoxID = b.Id, TargetPlayerData = PlayerData(world.Find(b.TargetId)), ClothData = string.Join(",", b.Clothes), ThemeID = b.ThemeId, time = T(b.Time) };
		}

		object Record(MissionRecord m, Player viewer)
		{
			Player owner = world.Find(m.PlayerId);
			int rank = 1 + world.MissionRecords.Count(o => o.MissionId == m.MissionId && o.Score > m.Score);
			return new
			{
				recordID = m.Id, playerID = owner.Id, playerName = owner.Name, iconPath = Icon(owner), missionID = m.MissionId,
				cloths = string.Join(",", m.Clothes), bg_id = m.BgId, time = T(m.Time), like = m.LikedBy.Count, score = m.Score, rank,
				isLike = m.LikedBy.Contains(viewer.Id)
			};
		}

		// The players' best record on a mission, best first.
		List<MissionRecord> Bests(int mission)
		{
			return world.MissionRecords.Where(m => m.MissionId == mission).GroupBy(m => m.PlayerId)
				.Select(g => g.OrderByDescending(m => m.Score).First()).OrderByDescending(m => m.Score).ThenBy(m => m.PlayerId).ToList();
		}

		object Ranked(int rank, Player p, string clothID) { return new { Rank = rank, PlayerID = p.Id, PlayerName = p.Name, Icon = Icon(p), ClothID = clothID }; }

		// A new day clears the daily counters: stories sent, the daily achievements, the activity points and their rewards.
		void NewDay(Player p)
		{
			if (p.Day == world.Now.Date) return;
			p.Day = world.Now.Date;
			p.SendFriendStory = 0;
			p.StorySentTo.Clear();
			p.ActivePoints = 0;
			foreach (JObject a in world.Rows("achievement").Where(a => (string)a["type"] == "Daily" || (string)a["type"] == "Active"))
			{
				p.Done.Remove((string)a["action"]);
				p.AchievementsReceived.Remove((int)a["achievement_id"]);
			}
		}

		void Did(Player p, string action) { int n; p.Done[action] = (p.Done.TryGetValue(action, out n) ? n : 0) + 1; }

		int Count(Player p, JObject achievement)
		{
			string action = (string)achievement["action"];
			int n;
			if (action == "HaveCloths") return world.Clothes(p).Count;
			if (action == "ActivePoints") return p.ActivePoints;
			return p.Done.TryGetValue(action, out n) ? n : 0;
		}

		bool Receive(Player p, JObject achievement)
		{
			int id = (int)achievement["achievement_id"];
			if (p.AchievementsReceived.Contains(id) || Count(p, achievement) < (int)achievement["max"]) return false;
			p.AchievementsReceived.Add(id);
			p.ActivePoints += (int?)achievement["points"] ?? 0;
			foreach (JObject r in world.Rows("achievement_reward").Where(r => (int)r["achievement_id"] == id))
				world.Give(p, (int)r["item_id"], (int)r["amount"]);
			return true;
		}

		void Spend(Player p, string payment, int price)
		{
			if (payment == "Coin")
			{
				if (p.GameCoins < price) throw new ApiError("ERROR_PLAYER_101");
				p.GameCoins -= price;
			}
			else if (payment == "eCurrency")
			{
				if (p.eCurrency < price) throw new ApiError("ERROR_PLAYER_102");
				p.eCurrency -= price;
			}
			else throw new ApiError("ERROR_SYSTEM_901");
		}

		bool Hidden(int chapter) { return world.Row("chapter_hide", "ChapterID", chapter) != null; }

		int OutfitScore(Player p) { return Math.Min(100, 20 * p.Dressing.Count(world.IsCloth)); }

		MissionRecord NewRecord(Player p, int mission, int score)
		{
			JObject theme = world.Row("theme", "themeID", p.ThemeNow);
			var record = new MissionRecord
			{
				Id = world.NextId(), PlayerId = p.Id, MissionId = mission, BgId = theme != null ? (int)theme["playerBGID"] : 1, Score = score,
				Clothes = p.Dressing.ToList(), Time = world.Now
			};
			world.MissionRecords.Add(record);
			return record;
		}

		// Story, calendar and theme missions (the names GetOutfitScoreAPI is given).
		object MissionScore(Request r, string kind)
		{
			Player p = r.Me;
			int mission = r.Int("mission_id"), score = OutfitScore(p), appraisal = 1 + score / 25;
			int best = world.MissionRecords.Where(m => m.PlayerId == p.Id && m.MissionId == mission).Select(m => m.Score).DefaultIfEmpty(-1).Max();
			MissionRecord record = NewRecord(p, mission, score);
			List<MissionRecord> bests = Bests(mission);
			world.Give(p, 99, score);
			p.LoveEnergy += appraisal;
			if (kind == "story")
				foreach (JObject row in world.Rows("outfitmission_story").Where(x => (int)x["MissionID"] == mission))
				{
					ChapterRecord chapter;
					if (p.Chapters.TryGetValue((int)row["ChapterID"], out chapter)) chapter.Score = Math.Max(chapter.Score, appraisal);
				}
			if (kind == "calendar")
			{
				CalendarRecord c = p.Calendar.FirstOrDefault(x => x.MissionId == mission);
				if (c == null) p.Calendar.Add(c = new CalendarRecord { Id = world.NextId(), MissionId = mission });
				c.PlayCount++;
				c.UseOutfitId = record.Id;
				c.Appraisal = Math.Max(c.Appraisal, appraisal);
				Did(p, "Calendar");
			}
			return new
			{
				allData = new
				{
					ranking = 1 + bests.Count(b => b.PlayerId != p.Id && b.Score > score), rank_amount = bests.Count, rank_rise = best >= 0 && score > best,
					outfitRecordID = record.Id, score, appraisal, loveEnergy = appraisal, rewards = new[] { Reward(99, score) }
				}
			};
		}

		DatingRecord Dating(Player p, int character)
		{
			DatingRecord d;
			if (!p.Dating.TryGetValue(character, out d)) throw new ApiError("ERROR_SYSTEM_901");
			return d;
		}

		// The vogue running now (the first whose end is still ahead, else the last one) and the one before it.
		int CurrentVogue()
		{
			List<JObject> rows = world.Rows("vogue");
			JObject now = rows.FirstOrDefault(v => DateTime.Parse((string)v["endtime"], CultureInfo.InvariantCulture) >= world.Now) ?? rows.LastOrDefault();
			return now == null ? 0 : (int)now["VogueID"];
		}

		int LastVogue(int current)
		{
			List<int> ids = world.Rows("vogue").Select(v => (int)v["VogueID"]).ToList();
			int i = ids.IndexOf(current);
			return i > 0 ? ids[i - 1] : current;
		}

		List<KeyValuePair<Player, VogueEntry>> Entries(int vogue)
		{
			return world.Players.Values.Where(p => p.Vogue.ContainsKey(vogue)).Select(p => new KeyValuePair<Player, VogueEntry>(p, p.Vogue[vogue]))
				.OrderByDescending(e => e.Value.Integration).ThenBy(e => e.Key.Id).ToList();
		}

		List<object> Winners()
		{
			var winners = new List<object>();
			foreach (JObject v in world.Rows("vogue").Where(v => DateTime.Parse((string)v["endtime"], CultureInfo.InvariantCulture) < world.Now))
			{
				var top = Entries((int)v["VogueID"]).FirstOrDefault();
				if (top.Key != null)
					winners.Add(new { VogueID = (int)v["VogueID"], PlayerID = top.Key.Id, PlayerName = top.Key.Name, Icon = Icon(top.Key), ClothID = top.Value.ClothID });
			}
			return winners;
		}

		object CollectOutfit(Request r, List<int> clothes)
		{
			Player target = r.Target("target_player_id");
			r.Me.OutfitBoxes.Add(new OutfitBox { Id = world.NextId(), TargetId = target.Id, ThemeId = target.ThemeNow, Clothes = clothes ?? target.Dressing.ToList(), Time = world.Now });
			return Success(true);
		}

		bool ReceiveMail(Player p, int mailId)
		{
			Mail m = p.Mails.FirstOrDefault(x => x.Id == mailId && !x.FriendInvite);
			if (m == null) return false;
			p.Mails.Remove(m);
			if (m.ItemId > 0) world.Give(p, m.ItemId, m.Number);
			return true;
		}

		public Api(Server server)
		{
			this.server = server;
			world = server.World;
			handlers = new Dictionary<string, Func<Request, object>>
			{
				// Start and login
				{ "get_server_list", r => new { allData = new[] { new { serverID = 1, serverName = "stand-in", serverHttp = server.Url, serverPatch = server.PatchUrl,
					appVersion = server.AppVersion ?? r.Int("app_version"), staticVersion = server.StaticVersion, serverStatus = server.ServerStatus } } } },
				{ "get_server_time", r => new { date = T(world.Now) } },
				{ "request_tutorial_state", r => { Player p = world.FindByDevice(r.Str("deviceUID")); return new { status = p != null ? p.Tutorial : 1 }; } },
				{ "request_login", r =>
					{
						Player p = world.FindByDevice(r.Str("deviceUID"));
						if (p != null) { p.LastLogin = world.Now; NewDay(p); }
						return new { player_id = p != null ? p.Id : 0 };
					} },
				{ "request_create_player", r =>
					{
						if (r.Int("iconid") <= 0) return new { playerID = 0, createstate = 2 };
						if (r.Int("constellation") <= 0) return new { playerID = 0, createstate = 3 };
						Player p = world.FindByDevice(r.Str("deviceUID")) ?? world.CreatePlayer(r.Str("deviceUID"), r.Str("name"), 2);
						p.Name = r.Str("name");
						p.Icon = r.Int("iconid");
						p.Constellation = r.Int("constellation");
						// The icon's face and hair (the client's PlayerIconDAO) become the player's own and are worn.
						int[] faceHair;
						if (IconClothes.TryGetValue(p.Icon, out faceHair))
							foreach (int cloth in faceHair)
							{
								world.Give(p, world.ClothItem(cloth), 1);
								if (!p.Dressing.Contains(cloth)) p.Dressing.Add(cloth);
							}
						p.Tutorial = Math.Max(p.Tutorial, 2);
						return new { playerID = p.Id, createstate = 1 };
					} },
				{ "request_tutorial_finish", r =>
					{
						Player p = world.FindByDevice(r.Str("deviceUID"));
						if (p == null) throw new ApiError("ERROR_SYSTEM_903");
						p.Tutorial = 3;
						return new { player_id = p.Id };
					} },

				// The player, clothes, items, themes, dressing
				{ "get_player_data", r => new { playerData = PlayerData(r.Me) } },
				{ "get_having_cloth", r => new { clothes = r.Me.Items.Where(i => world.ClothOfItem(i.Key) != null)
					.Select(i => new { clothID = world.ClothOfItem(i.Key).Value, datetime = T(i.Value.Time) }) } },
				{ "add_having_cloth", r =>
					{
						if (!world.IsCloth(r.Int("cloth_id"))) return Success(false);
						world.Give(r.Me, world.ClothItem(r.Int("cloth_id")), 1);
						return Success(true);
					} },
				{ "delete_having_cloth", r =>
					{
						r.Me.Dressing.Remove(r.Int("cloth_id"));
						return Success(r.Me.Items.Remove(world.ClothItem(r.Int("cloth_id"))));
					} },
				{ "get_having_item", r => new { allData = r.Me.Items.Select(i => Held(i.Key, i.Value)) } },
				{ "get_player_theme", r => new { themes = r.Me.Items.Where(i => world.ItemType(i.Key) == "theme").Select(i => Held(i.Key, i.Value)) } },
				{ "save_player_theme_now", r =>
					{
						JObject theme = world.Row("theme", "themeID", r.Int("theme_id"));
						if (theme == null || !r.Me.Items.ContainsKey((int)theme["itemID"])) return Success(false);
						r.Me.ThemeNow = r.Int("theme_id");
						return Success(true);
					} },
				{ "get_dressing_data", r => new { clothID = r.Me.Dressing } },
				{ "save_player_cloth_now", r => { r.Me.Dressing = r.Ints("cloth_array"); return Success(true); } },
				{ "get_player_building_data", r => new { allData = world.Rows("townbuilding").Select((b, i) => new { PlayerTownID = i + 1, BuildingID = (int)b["TownBuildingID"], Level = 1, Slot = i + 1 }) } },
				{ "player_notification_switch", r => { r.Me.AgreeNotification = r.Int("agreeNotification") != 0; return Success(true); } },
				{ "player_get_dictionary_code", r => new { dictionaryCode = r.Me.DictionaryCode } },
				// A transfer code binds its owner to the submitting device (the client then logs in again as the owner; the
				// owner's old device gets ERROR_SYSTEM_902); the player of that device leaves it.
				{ "player_submit_dictionary_code", r =>
					{
						string code = r.Str("dictionary_code");
						Player owner = world.Players.Values.FirstOrDefault(p => p.DictionaryCode == code);
						if (owner == null || owner == r.Me) return Success(false);
						owner.DeviceUID = r.Me.DeviceUID;
						r.Me.DeviceUID = null;
						return Success(true);
					} },

				// Store and rewards
				{ "game_buy_item", r =>
					{
						string payment = r.Str("payment_type");
						List<int> ids = r.Ints("merchandise_id");
						List<JObject> goods = ids.Select(id => world.Row("merchandise", "merchandiseID", id)).ToList();
						List<JObject> prices = ids.Select(id => world.Rows("merchandise_payment").FirstOrDefault(x => (int)x["merchandiseID"] == id && (string)x["Payment"] == payment)).ToList();
						if (ids.Count == 0 || goods.Contains(null) || prices.Contains(null)) return Success(false);
						Spend(r.Me, payment, prices.Sum(x => (int)x["Price"]));
						foreach (JObject g in goods) world.Give(r.Me, (int)g["itemID"], (int)g["qty"]);
						return Success(true);
					} },
				{ "entity_buy_item", r =>
					{
						JObject product = world.Rows("static_market_list").FirstOrDefault(x => (string)x["androidProductID"] == r.Str("productId") || (string)x["iOSProductID"] == r.Str("productId"));
						if (product == null || r.Str("productId") == "") return Success(false);
						world.Give(r.Me, (int)product["itemID"], (int)product["amount"]);
						return Success(true);
					} },
				{ "reward_for_Ad", r => { world.Give(r.Me, 99, 100); return new { itemID = 99, amount = 100 }; } },
				{ "reward_for_FB_invite", r => { world.Give(r.Me, 97, 5); return new { rewardData = Reward(97, 5) }; } },
				// An ad's click: counted per ad of the ad table.
				{ "ad_hyperlink", r =>
					{
						int id = r.Int("ad_id"), clicks;
						if (world.Row("ad", "id", id) == null) return new { success = 0 };
						world.AdClicks[id] = (world.AdClicks.TryGetValue(id, out clicks) ? clicks : 0) + 1;
						return new { success = 1 };
					} },
				{ "loading_click_log", r => new { success = 1 } },
				// A physical shop's link: counts the click of a merchandise the store sells.
				{ "merchandise_hyperlink", r =>
					{
						int id = r.Int("merchandise_id"), clicks;
						if (world.Row("merchandise", "merchandiseID", id) == null) return Success(false);
						world.HyperlinkClicks[id] = (world.HyperlinkClicks.TryGetValue(id, out clicks) ? clicks : 0) + 1;
						return Success(true);
					} },

				// Mails and friends
				{ "mail_list", r => new
					{
						joinmailData = r.Me.Mails.Where(m => m.FriendInvite && world.Find(m.SenderId) != null)
							.Select(m => new { mailData = MailData(m), Icon = Icon(world.Find(m.SenderId)), lastLogin = Minutes(world.Find(m.SenderId).LastLogin) }),
						attchmentData = r.Me.Mails.Where(m => !m.FriendInvite).Select(m => new { mailData = MailData(m), templateType = m.TemplateType, m.Number, Itemid = m.ItemId, m.Title })
					} },
				{ "receive_mail_item", r => Success(ReceiveMail(r.Me, r.Int("mail_id"))) },
				{ "receive_all_mail_item", r => new { count = r.Ints("mailid_list").Count(id => ReceiveMail(r.Me, id)) } },
				// Accepting an invitation: 1 friends, 2 already friends, 3 the sender has 30 friends, 4 no such invitation.
				{ "agree_friend_invite", r =>
					{
						Mail m = r.Me.Mails.FirstOrDefault(x => x.Id == r.Int("mail_id") && x.FriendInvite);
						if (m == null) return new { status = 4 };
						r.Me.Mails.Remove(m);
						Player sender = world.Find(m.SenderId);
						if (sender == null) return new { status = 4 };
						if (sender.Friends.ContainsKey(r.Me.Id)) return new { status = 2 };
						if (sender.Friends.Count >= 30) return new { status = 3 };
						world.MakeFriends(r.Me, sender);
						return new { status = 1 };
					} },
				{ "delete_friend_invite", r => Success(r.Me.Mails.RemoveAll(x => x.Id == r.Int("mail_id") && x.FriendInvite) > 0) },
				{ "send_mail_friend", r =>
					{
						Player target = r.Target("receive_id");
						if (target == r.Me || target.Friends.ContainsKey(r.Me.Id) || target.Mails.Any(m => m.FriendInvite && m.SenderId == r.Me.Id)) return Success(false);
						target.Mails.Add(new Mail { Id = world.NextId(), SenderId = r.Me.Id, FriendInvite = true, Time = world.Now });
						return Success(true);
					} },
				{ "friend_list", r => new { playerList = r.Me.Friends.Where(f => world.Find(f.Key) != null)
					.Select(f => new { friend = Friend(world.Find(f.Key)), joindatetime = T(f.Value), Gifts = r.Me.StorySentTo.Contains(f.Key) }) } },
				{ "remove_friend", r =>
					{
						Player friend = world.Find(r.Int("friend_id"));
						if (friend != null) friend.Friends.Remove(r.Me.Id);
						return Success(r.Me.Friends.Remove(r.Int("friend_id")));
					} },
				{ "random_search_player", r => new { playerList = Others(r.Me).Where(p => !r.Me.Friends.ContainsKey(p.Id)).Take(5).Select(Friend) } },
				{ "invite_search_player", r =>
					{
						Player p = Others(r.Me).FirstOrDefault(x => x.InviteId == r.Int("invite_id"));
						if (p == null) throw new ApiError("ERROR_PLAYER_104");
						return new { playerList = new[] { Friend(p) } };
					} },
				// A story point to a friend: one per friend and day, five a day.
				{ "send_mail_story", r =>
					{
						Player friend = world.Find(r.Int("friend_id"));
						if (friend == null || !r.Me.Friends.ContainsKey(friend.Id) || r.Me.StorySentTo.Contains(friend.Id) || r.Me.SendFriendStory >= 5) return Success(false);
						r.Me.StorySentTo.Add(friend.Id);
						r.Me.SendFriendStory++;
						friend.SocialPoints++;
						return Success(true);
					} },
				{ "get_target_player_data", r =>
					{
						Player target = r.Target("target_player_id");
						return new { VisitPlayerData = PlayerData(target), GiftFriendStory = r.Me.StorySentTo.Contains(target.Id), IsFriend = r.Me.Friends.ContainsKey(target.Id) };
					} },

				// Outfit boxes and outfit-mission records
				{ "collect_outfitbox", r => CollectOutfit(r, null) },
				{ "collect_outfitbox_bycloth", r => CollectOutfit(r, r.Ints("cloth_id")) },
				{ "get_myself_outfitbox", r => new { allData = r.Me.OutfitBoxes.Where(b => b.TargetId == r.Me.Id && world.Find(b.TargetId) != null).Select(Box) } },
				{ "get_other_outfitbox", r => new { allData = r.Me.OutfitBoxes.Where(b => b.TargetId != r.Me.Id && world.Find(b.TargetId) != null).Select(Box) } },
				{ "delete_outfitbox", r => Success(r.Me.OutfitBoxes.RemoveAll(b => r.Ints("outfitbox_id").Contains(b.Id)) > 0) },
				{ "getall_outfitmission_record", r => new { allData = world.MissionRecords.Where(m => m.PlayerId == r.Me.Id).Select(m => Record(m, r.Me)) } },
				{ "get_ourfitmission_record", r =>
					{
						MissionRecord m = world.MissionRecords.FirstOrDefault(x => x.Id == r.Int("outfitmission_record_id"));
						if (m == null) throw new ApiError("ERROR_SYSTEM_901");
						return new { allData = new[] { Record(m, r.Me) } };
					} },
				{ "get_outfitcommunity_record", r => new { allData = world.MissionRecords.Where(m => m.MissionId == r.Int("mission_id") && m.PlayerId != r.Me.Id)
					.OrderByDescending(m => m.Time).Skip(r.Int("startat")).Take(20).Select(m => Record(m, r.Me)) } },
				{ "get_mission_ranklist", r => new { allData = Bests(r.Int("mission_id")).Take(10).Select((m, i) => Ranked(i + 1, world.Find(m.PlayerId), string.Join(",", m.Clothes))) } },
				{ "like_outfit", r =>
					{
						MissionRecord m = world.MissionRecords.FirstOrDefault(x => x.Id == r.Int("outfitmission_record_id"));
						if (m == null || m.PlayerId == r.Me.Id || !m.LikedBy.Add(r.Me.Id)) return Success(false);
						world.Find(m.PlayerId).Like++;
						return Success(true);
					} },
				{ "unlike_outfit", r =>
					{
						MissionRecord m = world.MissionRecords.FirstOrDefault(x => x.Id == r.Int("outfitmission_record_id"));
						if (m == null || !m.LikedBy.Remove(r.Me.Id)) return Success(false);
						world.Find(m.PlayerId).Like--;
						return Success(true);
					} },
				{ "update_outfitrecord_bg", r =>
					{
						MissionRecord m = world.MissionRecords.FirstOrDefault(x => x.Id == r.Int("outrecord_id") && x.PlayerId == r.Me.Id);
						if (m == null) return Success(false);
						m.BgId = r.Int("background_id");
						return Success(true);
					} },
				{ "request_storyoutfit_score", r => MissionScore(r, "story") },
				{ "request_calendaroutfit_score", r => MissionScore(r, "calendar") },
				{ "request_themeoutfit_score", r => MissionScore(r, "theme") },
				{ "quit_storyoufit_mission", r => Success(r.Me != null) },

				// Story chapters (the diary)
				{ "get_diary_record", r => new { allData = r.Me.Chapters.OrderBy(c => c.Key)
					.Select(c => new { chapterID = c.Key, playNumber = c.Value.PlayNumber, score = c.Value.Score, purchased = c.Value.Purchased }) } },
				// Playing a chapter costs a story point (SystemPoints, else SocialPoints), except a Talk chapter bought before.
				// A play of a Talk chapter counts here, as it begins; any other chapter's (and a hidden chapter's, played
				// free) when its CG is unlocked (unlock_story_cg), as it ends. The client shows Skip from the second play.
				{ "diary_purchaselevel", r =>
					{
						Player p = r.Me;
						ChapterRecord c;
						p.Chapters.TryGetValue(r.Int("chapter_id"), out c);
						JObject row = world.Row("outfitmission_story", "ChapterID", r.Int("chapter_id"));
						if (c == null || !c.Purchased || row == null || (string)row["Type"] != "Talk")
						{
							if (p.SystemPoints > 0) p.SystemPoints--;
							else if (p.SocialPoints > 0) p.SocialPoints--;
							else throw new ApiError("ERROR_PLAYER_103");
							if (c == null) p.Chapters[r.Int("chapter_id")] = c = new ChapterRecord();
							c.Purchased = true;
						}
						if (row != null && (string)row["Type"] == "Talk") c.PlayNumber++;
						Did(p, "ReadStory");
						return Success(true);
					} },
				{ "diary_selectionlevel_score", r =>
					{
						JObject selection = world.Row("selection", "selectionID", r.Int("selection_id"));
						int score = selection != null ? (int)selection["heart"] : 0, coin = selection != null ? (int)selection["coin"] : 0;
						ChapterRecord c;
						if (r.Me.Chapters.TryGetValue(r.Int("chapter_id"), out c)) c.Score = Math.Max(c.Score, score);
						if (coin > 0) world.Give(r.Me, 99, coin);
						return new { score, rewards = coin > 0 ? new[] { Reward(99, coin) } : new object[0] };
					} },
				// The end of a chapter: a play of it (see diary_purchaselevel), its CG (once) and the next chapter's record,
				// and the one after a hidden chapter (chapter_hide) too, which the player reaches when she skips it.
				{ "unlock_story_cg", r =>
					{
						List<JObject> chapters = world.Rows("outfitmission_story");
						int at = chapters.FindIndex(x => (int)x["ChapterID"] == r.Int("chapter_id"));
						ChapterRecord played;
						if (at >= 0 && r.Me.Chapters.TryGetValue(r.Int("chapter_id"), out played) && ((string)chapters[at]["Type"] != "Talk" || Hidden(r.Int("chapter_id"))))
							played.PlayNumber++;
						for (int next = at + 1; next > 0 && next < chapters.Count; next++)
						{
							if (!r.Me.Chapters.ContainsKey((int)chapters[next]["ChapterID"]))
								r.Me.Chapters[(int)chapters[next]["ChapterID"]] = new ChapterRecord();
							if (!Hidden((int)chapters[next]["ChapterID"])) break;
						}
						JObject cg = world.Row("storycg", "ChapterID", r.Int("chapter_id"));
						if (cg == null) return Success(false);
						if (!r.Me.Items.ContainsKey((int)cg["ItemID"])) world.Give(r.Me, (int)cg["ItemID"], 1);
						return Success(true);
					} },

				// Calendar
				{ "get_player_calendar_record", r => new { allData = r.Me.Calendar.Select(c => new { CalendarRecordID = c.Id, MissionID = c.MissionId, c.PlayCount, UseOutfitID = c.UseOutfitId, c.Appraisal }) } },
				{ "reduce_mission_ticket", r =>
					{
						if (r.Me.MissionTicket < 1) throw new ApiError("ERROR_PLAYER_103");
						r.Me.MissionTicket--;
						return new { status = 1 };
					} },
				{ "add_player_calendar", r =>
					{
						CalendarRecord c = r.Me.Calendar.FirstOrDefault(x => x.MissionId == r.Int("mission_id"));
						if (c == null) r.Me.Calendar.Add(c = new CalendarRecord { Id = world.NextId(), MissionId = r.Int("mission_id") });
						return new { calendarID = c.Id };
					} },
				{ "get_calender_rank", r => Success(r.Me != null) },

				// Achievements (the to-do list)
				{ "get_achievement_record", r => new { allData = world.Rows("achievement")
					.Select(a => new { achievementID = (int)a["achievement_id"], count = Count(r.Me, a), isReceive = r.Me.AchievementsReceived.Contains((int)a["achievement_id"]) ? 1 : 0 }) } },
				{ "get_achievement_rewards", r =>
					{
						JObject a = world.Row("achievement", "achievement_id", r.Int("achievement_id"));
						return Success(a != null && Receive(r.Me, a));
					} },
				{ "get_daily_active_rewards", r => Success(world.Rows("achievement").Where(a => (string)a["type"] == "Active").ToList().Count(a => Receive(r.Me, a)) > 0) },

				// Dating
				{ "get_player_intimacy", r => new { allData = r.Me.Dating.Select(d => new { character_id = d.Key, level = d.Value.Level, intimacy = d.Value.Intimacy, unreceiveGiftBox = d.Value.GiftBoxes }) } },
				{ "request_player_datingCG", r => new
					{
						cgList = world.Rows("dating_cg_picture").Select(x => (int)x["item_id"]).Where(r.Me.Items.ContainsKey).Select(id => new { item_id = id }),
						chipList = world.Rows("dating_cg_image").Select(x => (int)x["item_id"]).Where(r.Me.Items.ContainsKey).Select(id => new { item_id = id })
					} },
				{ "request_start_dating", r =>
					{
						if (!r.Me.Dating.ContainsKey(r.Int("character_id"))) return Success(false);
						Did(r.Me, "Dating");
						return Success(true);
					} },
				{ "request_datingoutfit_score", r =>
					{
						Player p = r.Me;
						int character = r.Int("character_id"), score = OutfitScore(p), appraisal = Math.Min(3, 1 + score / 40);
						DatingRecord d = Dating(p, character);
						MissionRecord record = NewRecord(p, r.Int("mission_id"), score);
						int before = d.Intimacy;
						d.Intimacy += appraisal;
						// The level's value (past the last level, the highest) reached: the next level, the count restarts, a gift box.
						List<JObject> levels = world.Rows("intimacy_level").Where(l => (int)l["character_id"] == character).ToList();
						JObject level = levels.FirstOrDefault(l => (int)l["level"] == d.Level) ?? levels.OrderBy(l => (int)l["intimacy"]).LastOrDefault();
						if (level != null && d.Intimacy >= (int)level["intimacy"]) { d.Intimacy -= (int)level["intimacy"]; d.Level++; d.GiftBoxes++; }
						world.Give(p, 99, score);
						return new { allData = new { Intimacy_before = before, Intimacy_after = before + appraisal, outfitRecordID = record.Id, score, appraisal, loveEnergy = 0, rewards = new[] { Reward(99, score) } } };
					} },
				// A gift box gives the next dating-CG chip of that character (and the picture once all its chips are held),
				// or a story point when none is left.
				{ "request_dating_giftbox", r =>
					{
						Player p = r.Me;
						int character = r.Int("character_id");
						DatingRecord d = Dating(p, character);
						if (d.GiftBoxes < 1) throw new ApiError("ERROR_SYSTEM_901");
						d.GiftBoxes--;
						var rewards = new List<object>();
						foreach (JObject picture in world.Rows("dating_cg_picture").Where(x => (int)x["character_id"] == character))
						{
							List<int> chips = world.Rows("dating_cg_image").Where(x => (int)x["dating_picture_id"] == (int)picture["dating_picture_id"]).Select(x => (int)x["item_id"]).ToList();
							int chip = chips.FirstOrDefault(c => !p.Items.ContainsKey(c));
							if (chip == 0) continue;
							world.Give(p, chip, 1);
							rewards.Add(Reward(chip, 1));
							if (chips.All(p.Items.ContainsKey)) { world.Give(p, (int)picture["item_id"], 1); rewards.Add(Reward((int)picture["item_id"], 1)); }
							break;
						}
						if (rewards.Count == 0) { world.Give(p, 101, 1); rewards.Add(Reward(101, 1)); }
						return new { rewards };
					} },

				// Vogue (fashion battle): joining is free with 3 re-dressings; 10 diamonds buy 5 more.
				{ "request_vogue_data", r =>
					{
						int vogue = CurrentVogue();
						VogueEntry e;
						r.Me.Vogue.TryGetValue(vogue, out e);
						return new
						{
							allData = new
							{
								VogueID = vogue, LastVogueID = LastVogue(vogue), Integration = e != null ? e.Integration : 0,
								Rank = e != null ? 1 + Entries(vogue).FindIndex(x => x.Key == r.Me) : 0, Count = e != null ? e.Count : 0,
								IsJoin = e != null, ClothID = e != null ? e.ClothID : "", AppraiseTime = T(r.Me.AppraiseTime)
							}
						};
					} },
				{ "save_vogue_wearing", r =>
					{
						VogueEntry e;
						string clothes = string.Join(",", r.Ints("ClothID"));
						if (!r.Me.Vogue.TryGetValue(CurrentVogue(), out e)) { r.Me.Vogue[CurrentVogue()] = new VogueEntry { ClothID = clothes }; return Success(true); }
						if (e.Count < 1) return Success(false);
						e.Count--;
						e.ClothID = clothes;
						return Success(true);
					} },
				{ "request_buy_vogue_count", r =>
					{
						VogueEntry e;
						if (!r.Me.Vogue.TryGetValue(CurrentVogue(), out e)) return Success(false);
						Spend(r.Me, "eCurrency", 10);
						e.Count += 5;
						return Success(true);
					} },
				// The contestants: four other entrants of the vogue running now (an appraisal takes exactly four).
				{ "request_contestants", r => new { allData = Entries(CurrentVogue()).Where(e => e.Key != r.Me).Take(4)
					.Select(e => new { PlayerID = e.Key.Id, PlayerName = e.Key.Name, Icon = Icon(e.Key), e.Value.ClothID }) } },
				// Appraising: the champion gets 3 points, the second 2, the two others 1 each.
				{ "send_contestants_result", r =>
					{
						int vogue = CurrentVogue();
						foreach (var score in new[] { Tuple.Create("champion", 3), Tuple.Create("second", 2), Tuple.Create("contestant01", 1), Tuple.Create("contestant02", 1) })
						{
							Player p = world.Find(r.Int(score.Item1));
							if (p != null && p.Vogue.ContainsKey(vogue)) p.Vogue[vogue].Integration += score.Item2;
						}
						r.Me.AppraiseTime = world.Now;
						return new { AppraiseTime = T(r.Me.AppraiseTime) };
					} },
				{ "request_vogue_ranklist", r => new { allData = Entries(CurrentVogue()).Select(e => new { PlayerName = e.Key.Name, e.Value.Integration }) } },
				{ "get_vogue_ranklist", r => new { allData = Entries(r.Int("vogue_id")).Take(10).Select((e, i) => Ranked(i + 1, e.Key, e.Value.ClothID)) } },
				{ "get_vogue_winners", r => new { allData = Winners() } },
				// The museum shows the winner of the last vogue that has ended.
				{ "get_museum_winner", r => new { allData = Winners().TakeLast(1) } },

				// The client's own wire test
				{ "typeTest", r => new { boolType = true, floatType = 1.5, intType = 1, stringType = "test", objType = new { Test = "test" },
					boolArrayType = new[] { true, false }, floatArrayType = new[] { 1.5 }, intArrayType = new[] { 1, 2 }, stringArrayType = new[] { "a" }, objArrayType = new[] { new { Test = "test" } } } },
			};
		}
	}
}
