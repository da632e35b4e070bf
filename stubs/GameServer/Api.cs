// Stand-in for the game's server (not the game's code): the /api/ calls the client's Rest* classes
// make. Each reply is computed from the request, the static data and the users the server keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using AppProtos;

namespace GameServer
{
	public sealed partial class Server
	{
		private const int NewUserSoftCurrency = 500;
		private const int NewUserHardCurrency = 10;
		private const int NewUserEnergy = 10;
		private const int VideoAwardQuantity = 25;

		private void RegisterApi()
		{
			Post<InitRequest>("/api/init", Init);
			Post<UserLoginRequest>("/api/login", Login);
			Post<SecuredNoParameterRequest>("/api/social/leaderboard/song", r => Session(r.payloadSecurity, (me, users) => SongLeaderboard(me, users)));
			Post<SecuredNoParameterRequest>("/api/social/leaderboard/fame", r => Session(r.payloadSecurity, FameLeaderboard));
			Post<UpdateSocialNetworkOauthRequest>("/api/social/gamecenter/update", r => Session(r.payloadSecurity, (me, users) => LinkSocial(me, users, r, u => u.GameCenterId, (u, id) => u.GameCenterId = id)));
			Post<UpdateSocialNetworkOauthRequest>("/api/social/facebook/update", r => Session(r.payloadSecurity, (me, users) => LinkSocial(me, users, r, u => u.FacebookId, (u, id) => u.FacebookId = id)));
			Post<InGameIdsFromSocialNetworkFriendsRequest>("/api/social/friends/socialnetwork/add", r => Session(r.payloadSecurity, (me, users) => Friends(me, users, r)));
			Post<AddNpcContactRequest>("/api/npc/contacts/add", r => Session(r.payloadSecurity, (me, users) => AddNpcContact(me, r)));
			Post<GetVideoPayoutRequest>("/api/video/payout", r => Session(r.payloadSecurity, (me, users) => VideoPayout(me, r)));
			Post<BuyOrderPackageRequest>("/api/order/package", r => Session(r.payloadSecurity, (me, users) => BuyOrderPackage(me, r)));
			Post<ProjectCompleteRequest>("/api/quest/project/finish", r => Session(r.payloadSecurity, (me, users) => CompleteProject(me, users, r)));
			Post<PlaceContactRequest>("/api/quest/project/costar", r => Session(r.payloadSecurity, (me, users) => PlaceContact(me, users, r)));
			Post<ChooseDialogueNodeUserResponseRequest>("/api/quest/dialogue/response", r => Session(r.payloadSecurity, (me, users) => ConfirmDialogue(me, users, r)));
			Post<QuestCompleteRequest>("/api/quest/finish", r => Session(r.payloadSecurity, (me, users) => FinishQuest(me, r)));
			Post<ProgressTutorialRequest>("/api/quest/tutorial/progress", r => Session(r.payloadSecurity, (me, users) => ProgressTutorial(me, r)));
			Post<AvatarPurchaseRequest>("/api/avatar/purchase", r => Session(r.payloadSecurity, (me, users) => PurchaseAvatar(me, r)));
			Post<ReportPlayerRequest>("/api/report/player", r => Session(r.payloadSecurity, (me, users) => ReportPlayer(me, users, r)));
			RegisterGameApi();
		}

		/// <summary>
		/// The calls of the game's other Rest* classes register here, in a file of their own.
		/// </summary>
		partial void RegisterGameApi();

		#region Session
		/// <summary>
		/// Runs a call that needs a logged-in user: the request's userId and sessionKey must match
		/// the last login and its syncSeq the one the server handed out last. The reply carries
		/// the next syncSeq.
		/// </summary>
		private object Session(PayloadSecurity security, Func<UserRecord, List<UserRecord>, object> handler)
		{
			return Users.Change(users =>
			{
				if (security == null || string.IsNullOrEmpty(security.userId))
					throw new ApiException(401, Error.ErrorMessage.BadAuthentication, "no payloadSecurity");
				UserRecord me = users.Find(u => u.User.id == security.userId);
				if (me == null)
					throw new ApiException(401, Error.ErrorMessage.UserNotFound, "unknown user " + security.userId);
				if (me.SessionKey != security.sessionKey)
					throw new ApiException(401, Error.ErrorMessage.BadAuthentication, "bad session key");
				if (me.SyncSeq != security.syncSeq)
					throw new ApiException(409, Error.ErrorMessage.WrongSyncSeq, "syncSeq " + security.syncSeq + ", expected " + me.SyncSeq);
				Regenerate(me.User);
				object reply = handler(me, users);
				me.SyncSeq++;
				reply.GetType().GetProperty("payloadSecurity").SetValue(reply, Payload(me));
				return reply;
			});
		}

		private static PayloadSecurity Payload(UserRecord record)
		{
			PayloadSecurity security = new PayloadSecurity();
			security.userId = record.User.id;
			security.sessionKey = record.SessionKey;
			security.syncSeq = record.SyncSeq;
			return security;
		}
		#endregion

		#region Boot
		private object Init(InitRequest request)
		{
			InitResponse reply = new InitResponse();
			reply.status = InitResponse.Status.OK;
			reply.staticDataUrl = BaseUrl + "content/static/" + Content.StaticVersion + ".zip";
			reply.staticVersion = Content.StaticVersion;
			reply.assetBaseUrl = BaseUrl + "content/assets/";
			reply.locationAssetS3Path = "locations/";
			reply.serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			reply.extraMbSpaceRequiredForApp = 0;
			reply.enablePacketZoom = false;
			return reply;
		}

		/// <summary>
		/// Finds the user by the id the client stored, else by the device; a device seen for the
		/// first time gets a new user. Each login starts a new session.
		/// </summary>
		private object Login(UserLoginRequest request)
		{
			return Users.Change(users =>
			{
				string userId = request.payloadSecurity != null ? request.payloadSecurity.userId : null;
				UserRecord me = users.Find(u => !string.IsNullOrEmpty(userId) && u.User.id == userId)
					?? users.Find(u => !string.IsNullOrEmpty(request.unityId) && u.UnityId == request.unityId);
				UserLoginResponse reply = new UserLoginResponse();
				reply.status = me == null ? UserLoginResponse.Status.NewUserCreated : UserLoginResponse.Status.ExistingUserFound;
				if (me == null)
				{
					me = NewUser(request, users.Count + 1);
					users.Add(me);
				}
				Log("GameServer: login of " + (reply.status == UserLoginResponse.Status.NewUserCreated ? "new" : "existing") + " user " + me.User.id + " (" + me.User.username + ")");
				me.User.gameVersion = request.gameVersion;
				Regenerate(me.User);
				me.SessionKey = Guid.NewGuid().ToString("N");
				me.SyncSeq = 1;

				reply.payloadSecurity = Payload(me);
				reply.users.Add(me.User);
				ulong now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
				reply.orderPackages.AddRange(Content.Table<OrderPackage>("OrderPackages").Where(p => (p.startDate == 0 || p.startDate <= now) && (p.endDate == 0 || p.endDate > now)));
				reply.localeFile = BaseUrl + "content/locale/" + Content.LocaleName + ".zip";
				reply.localeVersion = Content.LocaleVersion;
				reply.localeValidThrough = 0;
				reply.fameLeaderboardPosition = FamePosition(me, users);
				reply.fameRank = reply.fameLeaderboardPosition.rank;
				reply.videosWatchedToday = me.VideoDay == Today ? me.VideosWatchedToday : 0;
				reply.leagueAward = LeagueReached(me);
				reply.allowInterstitials = !me.User.monetizer;
				return reply;
			});
		}

		/// <summary>
		/// The leagues above the lowest that the player's fame has reached since the one last told
		/// (UserRecord.League), one LevelAward each (its level the league's id), then the next
		/// league's; null when none was reached. The leagues hold no outcomes, so the awards are bare.
		/// </summary>
		private LeagueAward LeagueReached(UserRecord me)
		{
			List<LeaderboardLeague> leagues = Content.Table<LeaderboardLeague>("LeaderboardLeagues").OrderBy(l => l.minPoints).ToList();
			LeaderboardLeague told = leagues.Find(l => l.id == me.League);
			LeagueAward award = new LeagueAward();
			foreach (LeaderboardLeague league in leagues.Skip(1).Where(l => l.minPoints <= me.User.fame && (told == null || l.minPoints > told.minPoints)))
				award.awards.Add(new LevelAward { level = (int)league.id });
			if (award.awards.Count == 0)
				return null;
			me.League = award.awards[award.awards.Count - 1].level;
			LeaderboardLeague next = leagues.Find(l => l.minPoints > me.User.fame);
			if (next != null)
				award.nextAward = new LevelAward { level = (int)next.id };
			return award;
		}

		/// <summary>
		/// A new player: not finalized (the client starts the avatar creation), at the first location
		/// of the static data that is not inside another (the street the tutorial starts on), owning the body items it marks as equipped by default and wearing
		/// those of the player's gender, and the cheapest instrument of each skill placed (the set the
		/// instrument bubbles pick from; owned furniture is what stands in the placed sets, as the client reads it).
		/// </summary>
		private UserRecord NewUser(UserLoginRequest request, int number)
		{
			User user = new User();
			user.id = Guid.NewGuid().ToString("N");
			user.username = "Player" + number;
			user.softCurrency = NewUserSoftCurrency;
			user.hardCurrency = NewUserHardCurrency;
			user.energy = NewUserEnergy;
			user.energyCap = NewUserEnergy;
			user.friendCap = (int)Content.GameConstants.friendLimit;
			user.gender = 1;
			user.finalized = false;
			Location start = Content.Table<Location>("Locations").FirstOrDefault(l => l.parentId == 0);
			user.locationId = start != null ? (int)start.locationId : 0;
			user.energyLastRegenerationUpdateDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			foreach (BodyItem item in Content.Table<BodyItem>("BodyItems").Where(b => b.isDefaultEquipped))
				AddToInventory(user, (int)item.itemCategoryId, (int)item.id);
			WearDefaults(user);
			foreach (Skill skill in Content.Table<Skill>("Skills").Where(s => s.furnitureCategoryId != 0))
			{
				FurnitureItem starter = Content.Table<FurnitureItem>("FurnitureItems").Where(f => f.itemCategoryId == skill.furnitureCategoryId)
					.OrderBy(f => f.hardCurrencyValue).ThenBy(f => f.softCurrencyValue).FirstOrDefault();
				if (starter != null)
					Place(user, 0, starter);
			}
			return new UserRecord { UnityId = request.unityId, GooglePlayId = request.googlePlayId, User = user };
		}

		/// <summary>
		/// Wears the body items the static data marks as equipped by default for the user's gender
		/// (a new player's, and the outfit the avatar menu swaps to when the gender is changed).
		/// </summary>
		private void WearDefaults(User user)
		{
			foreach (BodyItem item in Content.Table<BodyItem>("BodyItems").Where(b => b.isDefaultEquipped && (b.genderId == user.gender || b.genderId == 3)))
				Equip(user, (int)item.itemCategoryId, (int)item.id);
		}

		private static string Today
		{
			get { return DateTime.UtcNow.ToString("yyyy-MM-dd"); }
		}
		#endregion

		#region Leaderboards and social
		/// <summary>
		/// Every recorded song by sales (the player's own highlighted); none on a chart yet is NOT_FOUND.
		/// </summary>
		private object SongLeaderboard(UserRecord me, List<UserRecord> users)
		{
			GetSongLeaderboardResponse reply = new GetSongLeaderboardResponse();
			foreach (SongLeaderboardPosition song in users.SelectMany(u => u.Songs).OrderByDescending(song => song.sales).ThenBy(song => song.id))
			{
				song.rank = reply.ranks.Count + 1;
				song.highlight = song.authorId == me.User.id;
				reply.ranks.Add(song);
			}
			reply.status = reply.ranks.Count > 0 ? GetSongLeaderboardResponse.Status.Success : GetSongLeaderboardResponse.Status.SongsNotOnLaaderboards;
			return reply;
		}

		private object FameLeaderboard(UserRecord me, List<UserRecord> users)
		{
			GetFameLeaderboardResponse reply = new GetFameLeaderboardResponse();
			reply.status = GetFameLeaderboardResponse.Status.Success;
			foreach (UserRecord user in users.OrderByDescending(u => u.User.fame).ThenBy(u => u.User.id))
				reply.ranks.Add(FamePosition(user, users, user == me));
			return reply;
		}

		/// <summary>
		/// Rank 1 is the most famous user; the league is the highest whose minPoints the fame
		/// reaches.
		/// </summary>
		private FameLeaderboardPosition FamePosition(UserRecord user, List<UserRecord> users, bool highlight = true)
		{
			FameLeaderboardPosition position = new FameLeaderboardPosition();
			position.id = user.User.id;
			position.username = user.User.username;
			position.fame = user.User.fame;
			position.fanCount = user.User.fame;
			position.rank = 1 + users.Count(u => u.User.fame > user.User.fame);
			position.highlight = highlight;
			LeaderboardLeague league = Content.Table<LeaderboardLeague>("LeaderboardLeagues").Where(l => l.minPoints <= user.User.fame).OrderBy(l => l.minPoints).LastOrDefault();
			position.league = league != null ? league.type : FameLeague.Unranked;
			return position;
		}

		private object LinkSocial(UserRecord me, List<UserRecord> users, UpdateSocialNetworkOauthRequest request, Func<UserRecord, string> linked, Action<UserRecord, string> link)
		{
			UpdateSocialNetworkResponse reply = new UpdateSocialNetworkResponse();
			UserRecord other = users.Find(u => u != me && linked(u) == request.id);
			if (other != null && request.syncType != UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser)
			{
				reply.status = UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId;
				return reply;
			}
			if (other != null)
				link(other, null);
			link(me, request.id);
			reply.status = UpdateSocialNetworkResponse.Status.Success;
			reply.user = me.User;
			return reply;
		}

		/// <summary>
		/// The friends are the users linked to any of the social ids the client sends.
		/// </summary>
		private object Friends(UserRecord me, List<UserRecord> users, InGameIdsFromSocialNetworkFriendsRequest request)
		{
			GetSocialDataResponse reply = new GetSocialDataResponse();
			reply.status = GetSocialDataResponse.Status.Success;
			foreach (UserRecord user in users.Where(u => u != me
				&& (request.googlePlayIds.Contains(u.GooglePlayId) || request.facebookIds.Contains(u.FacebookId) || request.gameCenterIds.Contains(u.GameCenterId))))
			{
				UserPublicData friend = PublicData(user);
				friend.friend = true;
				reply.friends.Add(friend);
			}
			return reply;
		}

		private UserPublicData PublicData(UserRecord record)
		{
			UserPublicData data = new UserPublicData();
			data.userId = record.User.id;
			data.username = record.User.username;
			data.level = Level(record.User);
			data.fame = (uint)record.User.fame;
			data.fanCount = record.User.fame;
			data.genderId = (uint)record.User.gender;
			data.equippedBodyItems.AddRange(record.User.equippedBodyItems);
			return data;
		}

		private object ReportPlayer(UserRecord me, List<UserRecord> users, ReportPlayerRequest request)
		{
			ReportPlayerResponse reply = new ReportPlayerResponse();
			bool known = users.Any(u => u.User.id == request.offenderId);
			reply.status = known ? ReportPlayerResponse.Status.Success : ReportPlayerResponse.Status.Failure;
			if (known)
				Log("GameServer: " + me.User.id + " reports " + request.offenderId + " (" + request.type + "): " + request.offendingText);
			return reply;
		}
		#endregion

		#region Game calls
		private object AddNpcContact(UserRecord me, AddNpcContactRequest request)
		{
			AddNpcContactResponse reply = new AddNpcContactResponse();
			Npc npc = Content.Table<Npc>("Npcs").Find(n => n.npcId == request.npcId);
			if (npc == null)
				reply.status = AddNpcContactResponse.Status.NpcNotFound;
			else if (!me.NpcContacts.Contains(npc.npcId) && me.User.fame * 100L < npc.fame * (long)Content.GameConstants.percentOfNpcFameRequiredToAddContact)
				reply.status = AddNpcContactResponse.Status.NotEnoughFame;
			else
			{
				reply.status = AddNpcContactResponse.Status.Success;
				if (!me.NpcContacts.Contains(npc.npcId))
					me.NpcContacts.Add(npc.npcId);
				reply.npcContact = Contact(npc);
			}
			return reply;
		}

		/// <summary>
		/// The NPCs the player has as contacts: those whose fame the player reaches by
		/// percentOfNpcFameRequiredToAddContact (the server keeps no starting list), and those added.
		/// </summary>
		private List<UserPublicData> NpcContacts(UserRecord me)
		{
			return Content.Table<Npc>("Npcs").Where(n => me.NpcContacts.Contains(n.npcId) || me.User.fame * 100L >= n.fame * (long)Content.GameConstants.percentOfNpcFameRequiredToAddContact).Select(Contact).ToList();
		}

		private static UserPublicData Contact(Npc npc)
		{
			UserPublicData contact = new UserPublicData();
			contact.userId = npc.npcId.ToString();
			contact.username = npc.displayName;
			contact.fame = npc.fame;
			contact.genderId = npc.genderId;
			contact.skills.AddRange(npc.skills);
			return contact;
		}

		/// <summary>
		/// One award a watched video, up to GameConstants.videoPayoutMaxDaily a day.
		/// </summary>
		private object VideoPayout(UserRecord me, GetVideoPayoutRequest request)
		{
			GetVideoPayoutResponse reply = new GetVideoPayoutResponse();
			if (me.VideoDay != Today)
			{
				me.VideoDay = Today;
				me.VideosWatchedToday = 0;
			}
			if (me.VideosWatchedToday >= Content.GameConstants.videoPayoutMaxDaily)
			{
				reply.status = GetVideoPayoutResponse.Status.DailyAwardLimitExceeded;
			}
			else
			{
				me.VideosWatchedToday++;
				reply.status = GetVideoPayoutResponse.Status.Success;
				reply.award = new ItemAwarded();
				reply.award.item = new ItemQuantity();
				reply.award.item.quantity = VideoAwardQuantity;
				switch (request.type)
				{
					case GetVideoPayoutRequest.Type.HardCurrency:
						reply.award.item.type = AwardableEnum.Gems;
						me.User.hardCurrency += VideoAwardQuantity;
						break;
					case GetVideoPayoutRequest.Type.Energy:
						reply.award.item.type = AwardableEnum.Energy;
						me.User.energy = Math.Min(me.User.energy + VideoAwardQuantity, me.User.energyCap);
						break;
					default:
						reply.award.item.type = AwardableEnum.Cash;
						me.User.softCurrency += VideoAwardQuantity;
						break;
				}
			}
			reply.videosWatchedToday = me.VideosWatchedToday;
			return reply;
		}

		/// <summary>
		/// A package sold through an app store needs its receipt checked, which cannot be done
		/// here, so it is refused; one bought with hard currency costs its hardCurrencyCost and adds
		/// its contents.
		/// </summary>
		private object BuyOrderPackage(UserRecord me, BuyOrderPackageRequest request)
		{
			BuyOrderPackageResponse reply = new BuyOrderPackageResponse();
			OrderPackage package = Content.Table<OrderPackage>("OrderPackages").Find(p => p.id == request.orderPackageId);
			if (package == null)
				reply.status = BuyOrderPackageResponse.Status.PackageNotFound;
			else if (!string.IsNullOrEmpty(package.appStoreId))
				reply.status = BuyOrderPackageResponse.Status.ValidationError;
			else if (!Pay(me.User, Cost.Type.HardCurrency, package.hardCurrencyCost))
				reply.status = BuyOrderPackageResponse.Status.InsufficientHardCurrency;
			else
			{
				foreach (OrderPackageContent content in package.items)
				{
					switch (content.type)
					{
						case OrderPackageContent.Type.SoftCurrency: me.User.softCurrency += content.quantity; break;
						case OrderPackageContent.Type.HardCurrency: me.User.hardCurrency += content.quantity; break;
						case OrderPackageContent.Type.Energy: me.User.energy += content.quantity; break;
					}
				}
				reply.status = BuyOrderPackageResponse.Status.Success;
			}
			reply.softCurrencyBalance = (ulong)me.User.softCurrency;
			reply.hardCurrencyBalance = (ulong)me.User.hardCurrency;
			reply.energyBalance = me.User.energy;
			return reply;
		}

		private object CompleteProject(UserRecord me, List<UserRecord> users, ProjectCompleteRequest request)
		{
			ProjectCompleteResponse reply = new ProjectCompleteResponse();
			Project project = Content.Table<Project>("Projects").Find(p => p.projectId == request.projectId);
			if (project == null)
			{
				reply.status = ProjectCompleteResponse.Status.ProjectNotFound;
				return reply;
			}
			me.User.fame += project.points;
			ProjectRoles role = Role((int)project.projectId);
			if (role.outcome != null)
				reply.awards.AddRange(Award(me.User, role.outcome.rewards, reply.levelAwards));
			// A recorded song joins the player's songs (and the song chart); a video marks its song.
			CurrentProject current = me.User.currentProject;
			if (current != null && current.projectId == project.projectId && project.projectType == Project.Type.songrecord && current.songTitleIfSongRecordProject != null)
				me.Songs.Add(new SongLeaderboardPosition { id = Guid.NewGuid().ToString("N"), songName = current.songTitleString, songTitle = current.songTitleIfSongRecordProject, author = me.User.username, authorId = me.User.id, sales = current.pointsEarned, inspiration = current.inspiration });
			else if (current != null && current.projectId == project.projectId && project.projectType == Project.Type.musicvideo)
				me.Songs.FindAll(song => song.id == current.songIdIfMusicVideoProject).ForEach(song => song.hasVideo = true);
			me.User.currentProject = null;
			reply.status = ProjectCompleteResponse.Status.Success;
			reply.leaderboardPosition = FamePosition(me, users);
			return reply;
		}

		/// <summary>
		/// A costar is an NPC of the static data or another user; it is kept with the current
		/// project, one a task, and sent with each visit while the project lasts.
		/// </summary>
		private object PlaceContact(UserRecord me, List<UserRecord> users, PlaceContactRequest request)
		{
			PlaceContactResponse reply = new PlaceContactResponse();
			bool known = request.isNpc
				? Content.Table<Npc>("Npcs").Any(n => n.npcId.ToString() == request.contactId)
				: users.Any(u => u.User.id == request.contactId);
			if (!Content.Table<Project>("Projects").Any(p => p.projectId == request.projectId))
				reply.status = PlaceContactResponse.Status.ProjectNotFound;
			else if (!known)
				reply.status = PlaceContactResponse.Status.ContactIsNotInContactList;
			else
			{
				reply.status = PlaceContactResponse.Status.Success;
				reply.costar = new Costar();
				reply.costar.taskId = request.taskId;
				reply.costar.contactId = request.contactId;
				reply.costar.isNpc = request.isNpc;
				CurrentProject project = WorkOn(me.User, request.projectId);
				project.placedCostars.RemoveAll(c => c.taskId == request.taskId);
				project.placedCostars.Add(reply.costar);
			}
			return reply;
		}

		/// <summary>
		/// A chosen response takes its costs (nothing when one is short), pays its outcome's rewards,
		/// starts its quests and keeps its dialogue's NPC as a contact on an add_contact event.
		/// </summary>
		private object ConfirmDialogue(UserRecord me, List<UserRecord> users, ChooseDialogueNodeUserResponseRequest request)
		{
			ChooseDialogueNodeUserResponseResponse reply = new ChooseDialogueNodeUserResponseResponse();
			Dialogue dialogue = Content.Table<Dialogue>("Dialogues")
				.Concat(Content.Table<QuestLine>("QuestLines").Select(l => l.dialogue))
				.Concat(Content.Table<RandomNpc>("RandomNpcs").Select(n => n.dialogue))
				.FirstOrDefault(d => Nodes(d.rootDialogueNodes).Any(n => n.id == request.dialogueNodeId));
			DialogueNode node = dialogue == null ? null : Nodes(dialogue.rootDialogueNodes).First(n => n.id == request.dialogueNodeId);
			if (node == null)
				reply.status = ChooseDialogueNodeUserResponseResponse.Status.InvalidDialogueNodeId;
			else if (!request.cancelDialogue && (request.responseIndex < 0 || request.responseIndex >= node.responses.Count))
				reply.status = ChooseDialogueNodeUserResponseResponse.Status.InvalidResponseIndex;
			else if (request.cancelDialogue)
				reply.status = ChooseDialogueNodeUserResponseResponse.Status.Success;
			else
			{
				DialogueNodeUserResponse response = node.responses[request.responseIndex];
				Cost shortCost = response.costs.FirstOrDefault(c => (c.type == Cost.Type.SoftCurrency ? me.User.softCurrency : c.type == Cost.Type.HardCurrency ? me.User.hardCurrency : c.type == Cost.Type.Energy ? me.User.energy : long.MaxValue) < c.quantity);
				if (shortCost != null)
					reply.status = shortCost.type == Cost.Type.SoftCurrency ? ChooseDialogueNodeUserResponseResponse.Status.InsufficientSoftCurrency : shortCost.type == Cost.Type.HardCurrency ? ChooseDialogueNodeUserResponseResponse.Status.InsufficientHardCurrency : ChooseDialogueNodeUserResponseResponse.Status.InsufficientEnergy;
				else
				{
					response.costs.ForEach(c => Pay(me.User, c.type, c.quantity));
					if (response.outcome != null)
					{
						reply.awards.AddRange(Award(me.User, response.outcome.rewards, reply.levelUpRewards));
						response.outcome.varChanges.ForEach(change => ChangeVariable(me.User, change));
						if (response.outcome.events.Any(e => e.type == Event.Type.add_contact) && !me.NpcContacts.Contains(dialogue.npcId))
							me.NpcContacts.Add(dialogue.npcId);
						// A quest the outcome starts (its TODO event names it) is the user's from now on, as the client starts it.
						foreach (Quest quest in response.outcome.events.Where(e => e.type == Event.Type.TODO).Select(e => Content.Table<Quest>("Quests").Find(q => q.name == e.value)))
							if (quest != null && !me.User.completedQuests.Contains((int)quest.id) && !me.User.quests.Any(q => q.id == quest.id))
								me.User.quests.Add(new UserQuest { id = (int)quest.id, startDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
					}
					reply.status = ChooseDialogueNodeUserResponseResponse.Status.Success;
					reply.leaderboardPosition = FamePosition(me, users);
					reply.npcContacts.AddRange(NpcContacts(me));
				}
			}
			return reply;
		}

		/// <summary>
		/// Sets or increments the user's variable as an outcome's change says (the game reads them at login).
		/// </summary>
		private static void ChangeVariable(User user, VarChange change)
		{
			UserVariable variable = user.userVariables.Find(v => v.key == change.name);
			if (variable == null)
			{
				variable = new UserVariable { key = change.name };
				user.userVariables.Add(variable);
			}
			variable.integerValue = change.operation == VarChange.Operation.Set ? change.value : variable.integerValue + change.value;
		}

		/// <summary>
		/// The nodes and every node their responses lead to.
		/// </summary>
		private static IEnumerable<DialogueNode> Nodes(IEnumerable<DialogueNode> nodes)
		{
			foreach (DialogueNode node in nodes)
			{
				yield return node;
				foreach (DialogueNode next in Nodes(node.responses.Where(r => r.nextNode != null).Select(r => r.nextNode)))
					yield return next;
			}
		}

		private object FinishQuest(UserRecord me, QuestCompleteRequest request)
		{
			QuestCompleteResponse reply = new QuestCompleteResponse();
			Quest q = Content.Table<Quest>("Quests").Find(quest => quest.id == request.questId);
			if (q == null || me.User.completedQuests.Contains(request.questId))
			{
				reply.status = QuestCompleteResponse.Status.FailedNotVerified;
				return reply;
			}
			me.User.completedQuests.Add(request.questId);
			me.User.quests.RemoveAll(quest => quest.id == request.questId);
			// The tasks of its task goals are the finished quest's now, no longer goal tasks.
			foreach (Goal goal in q.goals.Where(g => g.type == Goal.Type.task))
				me.User.goalTasks.RemoveAll(d => Content.Table<Task>("Tasks").Any(t => t.id == d.taskId && t.uniqueId == goal.value1));
			reply.status = QuestCompleteResponse.Status.Success;
			if (q.success != null)
				reply.awards.AddRange(Award(me.User, q.success.rewards, reply.levelAwards));
			return reply;
		}

		private object ProgressTutorial(UserRecord me, ProgressTutorialRequest request)
		{
			ProgressTutorialResponse reply = new ProgressTutorialResponse();
			if (request.tutorialId <= me.User.tutorialProgress)
			{
				reply.status = ProgressTutorialResponse.Status.TutorialStepUnavailable;
				return reply;
			}
			me.User.tutorialProgress = request.tutorialId;
			reply.status = ProgressTutorialResponse.Status.Success;
			return reply;
		}

		/// <summary>
		/// Buys the body items not yet owned at their static-data price, then wears all of them
		/// with the colours sent.
		/// </summary>
		private object PurchaseAvatar(UserRecord me, AvatarPurchaseRequest request)
		{
			AvatarPurchaseResponse reply = new AvatarPurchaseResponse();
			List<BodyItem> catalog = Content.Table<BodyItem>("BodyItems");
			List<BodyItem> items = new List<BodyItem>();
			foreach (RefItem refItem in request.items)
			{
				BodyItem item = catalog.Find(b => b.id == refItem.referenceId);
				if (item == null)
				{
					reply.status = AvatarPurchaseResponse.Status.BodyItemNotFound;
					return reply;
				}
				items.Add(item);
			}
			List<BodyItem> toBuy = items.Where(b => !Owns(me.User, (int)b.itemCategoryId, (int)b.id)).ToList();
			long soft = toBuy.Sum(b => (long)b.softCurrencyValue);
			long hard = toBuy.Sum(b => (long)b.hardCurrencyValue);
			if (toBuy.Any(b => !b.isPurchasable))
				reply.status = AvatarPurchaseResponse.Status.BodyItemNotForPurchase;
			else if (soft > me.User.softCurrency)
				reply.status = AvatarPurchaseResponse.Status.InsufficientSoftCurrency;
			else if (hard > me.User.hardCurrency)
				reply.status = AvatarPurchaseResponse.Status.InsufficientHardCurrency;
			else
			{
				me.User.softCurrency -= soft;
				me.User.hardCurrency -= hard;
				foreach (BodyItem item in items)
				{
					AddToInventory(me.User, (int)item.itemCategoryId, (int)item.id);
					Equip(me.User, (int)item.itemCategoryId, (int)item.id);
				}
				me.User.hairColor = request.hairColor;
				me.User.skinColor = request.skinColor;
				me.User.eyeColor = request.eyeColor;
				me.User.lipColor = request.lipColor;
				me.User.eyeShadowColor = request.eyeShadowColor;
				reply.status = AvatarPurchaseResponse.Status.Success;
			}
			reply.softCurrencyBalance = me.User.softCurrency;
			reply.hardCurrencyBalance = me.User.hardCurrency;
			reply.inventory.AddRange(me.User.inventory);
			reply.equippedBodyItems.AddRange(me.User.equippedBodyItems);
			return reply;
		}
		#endregion

		#region Inventory
		private static bool Owns(User user, int categoryId, int itemId)
		{
			return user.inventory.Any(c => c.categoryId == categoryId && c.itemRefIds.Contains(itemId));
		}

		private static void AddToInventory(User user, int categoryId, int itemId)
		{
			InventoryCategory category = user.inventory.Find(c => c.categoryId == categoryId);
			if (category == null)
			{
				category = new InventoryCategory();
				category.categoryId = categoryId;
				user.inventory.Add(category);
			}
			if (!category.itemRefIds.Contains(itemId))
				category.itemRefIds.Add(itemId);
		}

		/// <summary>
		/// One item is worn per equip slot, and a new one replaces the old. The slot is the item's
		/// category when that is a body-equip category, else its parent (e.g. every top shares the
		/// tops slot), as the client keys the worn items.
		/// </summary>
		private void Equip(User user, int categoryId, int itemId)
		{
			int slot = EquipSlot(categoryId);
			user.equippedBodyItems.RemoveAll(e => e.bodyEquipCategoryId == slot);
			EquippedBodyItem equipped = new EquippedBodyItem();
			equipped.bodyEquipCategoryId = slot;
			equipped.refId = itemId;
			user.equippedBodyItems.Add(equipped);
		}

		private int EquipSlot(int categoryId)
		{
			ItemCategory category = Content.Table<ItemCategory>("ItemCategorys").Find(c => c.id == categoryId);
			return category == null || category.bodyEquipCategory ? categoryId : (int)category.parentId;
		}
		#endregion
	}
}
