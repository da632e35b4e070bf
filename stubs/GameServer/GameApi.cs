// Stand-in for the game's server (not the game's code): the /api/ calls of the client's Rest* classes
// beyond the boot ones (travel, quests, tasks, projects, furniture, avatar, social). Each reply is
// computed from the request, the static data and the user the server keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AppProtos;

namespace GameServer
{
	public sealed partial class Server
	{
		partial void RegisterGameApi()
		{
			Post<VisitLocationRequest>("/api/location/visit", r => Session(r.payloadSecurity, (me, users) => VisitLocation(me, users, r)));
			Post<UserRefreshRequest>("/api/user/refresh", r => Session(r.payloadSecurity, (me, users) => UserRefresh()));
			Post<UserIdentityUpdateRequest>("/api/user/identity/update", r => Session(r.payloadSecurity, (me, users) => UpdateIdentity(me, users, r)));
			Post<PublicUserInfoRequest>("/api/user/info", r => Session(r.payloadSecurity, (me, users) => UserInfo(users, r)));
			Post<UpdateTutorialProgressRequest>("/api/tutorial/progress/update", r => Session(r.payloadSecurity, (me, users) => UpdateTutorialProgress(me, r)));
			Post<TaskClickBatchRequest>("/api/task/click/batch", r => Session(r.payloadSecurity, (me, users) => ClickTasks(me, r)));
			Post<SecuredNoParameterRequest>("/api/social/friends", r => Session(r.payloadSecurity, (me, users) => SocialFriends(me)));
			Post<UpdateSocialNetworkOauthRequest>("/api/social/googleplay/update", r => Session(r.payloadSecurity, (me, users) => LinkSocial(me, users, r, u => u.GooglePlayId, (u, id) => u.GooglePlayId = id)));
			Post<NewsfeedClaimRequest>("/api/newsfeed/claim", r => Session(r.payloadSecurity, (me, users) => ClaimNewsfeed(me, users, r)));
			Post<QuestGoalClaimRequest>("/api/quest/goal/claim", r => Session(r.payloadSecurity, (me, users) => ClaimGoal(me, r)));
			Post<SecuredNoParameterRequest>("/api/quest/random", r => Session(r.payloadSecurity, (me, users) => RandomQuests(me)));
			Post<ProjectWorkingRequest>("/api/quest/project/working", r => Session(r.payloadSecurity, (me, users) => StartWorking(me, r)));
			Post<ProjectSelectSongTitleRequest>("/api/quest/project/songtitle", r => Session(r.payloadSecurity, (me, users) => SelectSongTitle(me, r)));
			Post<ProjectSelectSongForVideoRequest>("/api/quest/project/videosong", r => Session(r.payloadSecurity, (me, users) => SelectVideoSong(me, r)));
			Post<ProjectSelectThemeRequest>("/api/quest/project/theme", r => Session(r.payloadSecurity, (me, users) => SelectTheme(me, r)));
			Post<GetSongTitlesRequest>("/api/song/titles", r => Session(r.payloadSecurity, (me, users) => SongTitles(r)));
			Post<SecuredNoParameterRequest>("/api/song/list", r => Session(r.payloadSecurity, (me, users) => UserSongs(me)));
			Post<FurniturePurchaseRequest>("/api/furniture/purchase", r => Session(r.payloadSecurity, (me, users) => PurchaseFurniture(me, r)));
			Post<FurnitureStateUpdateRequest>("/api/furniture/update", r => Session(r.payloadSecurity, (me, users) => UpdateFurniture(me, r)));
			Post<AvatarUpdateRequest>("/api/avatar/update", r => Session(r.payloadSecurity, (me, users) => UpdateAvatar(me, r)));
			Post<SecuredNoParameterRequest>("/api/offerwall/payout", r => Session(r.payloadSecurity, (me, users) => OfferWallPayout()));
			Post<LogInterstitialRequest>("/api/ad/interstitial/finish", r => Session(r.payloadSecurity, (me, users) => LogInterstitial(me, r)));
		}

		#region Player
		/// <summary>
		/// Travel costs the location's cost when the player comes from another place (see TravelPlace);
		/// a location above the player's level is refused. The reply holds the balances and what
		/// the location shows, with the random NPCs whose dialogue is set in that scene and the
		/// costars placed in the current project.
		/// </summary>
		private object VisitLocation(UserRecord me, List<UserRecord> users, VisitLocationRequest request)
		{
			VisitLocationResponse reply = new VisitLocationResponse();
			Location location = Content.Table<Location>("Locations").Find(l => l.locationId == request.locationId);
			Cost cost = location == null ? null : Content.Table<Cost>("Costs").Find(c => c.id == location.costId);
			Location from = TravelPlace(Content.Table<Location>("Locations").Find(l => l.locationId == me.User.locationId));
			bool travel = from != null && from != TravelPlace(location);
			if (location == null)
				reply.status = VisitLocationResponse.Status.ProtoResponseMappingError;
			else if (Level(me.User) < location.levelReq)
				reply.status = VisitLocationResponse.Status.LevelRequirementNotMet;
			else if (travel && cost != null && !Pay(me.User, cost.type, cost.quantity))
				reply.status = VisitLocationResponse.Status.InsufficientSoftCurrency;
			else
			{
				me.User.locationId = request.locationId;
				reply.status = VisitLocationResponse.Status.Success;
				foreach (Task task in Content.Table<Task>("Tasks").Where(t => t.sceneName == location.asset))
					reply.tasks.Add(Displayed(me.User, task));
				reply.locationInventory.AddRange(PlacedSets(me.User, (uint)request.locationId));
				reply.npcs.AddRange(Content.Table<RandomNpc>("RandomNpcs").Where(n => n.dialogue != null && n.dialogue.location == location.asset));
				if (me.User.currentProject != null)
					reply.costars.AddRange(me.User.currentProject.placedCostars);
			}
			reply.userBalances.AddRange(Balances(me.User));
			reply.userInspirationBalances.AddRange(me.User.inspiration);
			reply.leaderboardPosition = FamePosition(me, users);
			reply.videosWatchedToday = me.VideoDay == Today ? me.VideosWatchedToday : 0;
			return reply;
		}

		/// <summary>
		/// The travel place a location belongs to, as the travel app lists them (not inside another,
		/// with a cost): the one it stands in through parentId, or for a variant (e.g. the vision's
		/// "_katyvision" of a "_normal" scene) the place whose asset has the same name up to its last
		/// '_'. Null for a location of no place (the closet, the start screen), which is left for free.
		/// </summary>
		private Location TravelPlace(Location location)
		{
			List<Location> locations = Content.Table<Location>("Locations");
			while (location != null && location.parentId != 0)
				location = locations.Find(l => l.locationId == location.parentId);
			int end = location == null ? -1 : location.asset.LastIndexOf('_');
			return end < 0 ? null : locations.Find(l => l.parentId == 0 && l.costId != 0 && l.asset.StartsWith(location.asset.Substring(0, end + 1)));
		}

		/// <summary>
		/// Energy comes back at GameConstants' rate: each whole interval since the last regeneration adds
		/// its energy, up to the cap. A full player's clock starts again now, so spending starts a new interval.
		/// </summary>
		private void Regenerate(User user)
		{
			long interval = Content.GameConstants.energyRegenerationRateIntervalInMinutes * 60000L;
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			if (user.energy >= user.energyCap || interval <= 0)
			{
				user.energyLastRegenerationUpdateDate = now;
				return;
			}
			long intervals = (now - user.energyLastRegenerationUpdateDate) / interval;
			user.energy = Math.Min(user.energyCap, user.energy + intervals * Content.GameConstants.energyRegenerationRatePerInterval);
			user.energyLastRegenerationUpdateDate += intervals * interval;
		}

		private object UserRefresh()
		{
			UserRefreshResponse reply = new UserRefreshResponse();
			reply.status = UserRefreshResponse.Status.Success;
			reply.staticVersion = Content.StaticVersion;
			reply.serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			return reply;
		}

		/// <summary>
		/// The first name is free (it finalizes a new player); a later change costs
		/// userNameChangeHardCurrencyCostAfterFirst. Names are letters, digits, spaces and '_'. A
		/// changed gender wears its default outfit, as the avatar menu shows it.
		/// </summary>
		private object UpdateIdentity(UserRecord me, List<UserRecord> users, UserIdentityUpdateRequest request)
		{
			UserIdentityUpdateResponse reply = new UserIdentityUpdateResponse();
			string name = request.username == null ? string.Empty : request.username.Trim();
			long price = me.User.finalized ? Content.GameConstants.userNameChangeHardCurrencyCostAfterFirst : 0;
			if (name.Length == 0)
				reply.status = UserIdentityUpdateResponse.Status.NameIsEmpty;
			else if (name.Length < Content.GameConstants.usernameMinChars || name.Length > Content.GameConstants.usernameMaxChars)
				reply.status = UserIdentityUpdateResponse.Status.NameIsInvalidLength;
			else if (!name.All(c => char.IsLetterOrDigit(c) || c == ' ' || c == '_'))
				reply.status = UserIdentityUpdateResponse.Status.DoesNotMatchFormat;
			else if (Content.Table<FilteredWord>("FilteredWords").Any(w => Regex.IsMatch(name, w.wholeWord ? "\\b" + w.regexWord + "\\b" : w.regexWord, RegexOptions.IgnoreCase)))
				reply.status = UserIdentityUpdateResponse.Status.NameContainsRestrictedWord;
			else if (me.User.finalized && name == me.User.username && request.gender == me.User.gender)
				reply.status = UserIdentityUpdateResponse.Status.SameAsExisting;
			else if (users.Any(u => u != me && string.Equals(u.User.username, name, StringComparison.OrdinalIgnoreCase)))
				reply.status = UserIdentityUpdateResponse.Status.NameAlreadyTaken;
			else if (!Pay(me.User, Cost.Type.HardCurrency, price))
				reply.status = UserIdentityUpdateResponse.Status.InsufficientHardCurrency;
			else
			{
				me.User.username = name;
				if (me.User.gender != request.gender)
				{
					me.User.gender = request.gender;
					WearDefaults(me.User);
				}
				me.User.finalized = true;
				reply.status = UserIdentityUpdateResponse.Status.Success;
			}
			reply.balanceHardCurrency = me.User.hardCurrency;
			return reply;
		}

		private object UserInfo(List<UserRecord> users, PublicUserInfoRequest request)
		{
			PublicUserInfoResponse reply = new PublicUserInfoResponse();
			UserRecord user = users.Find(u => u.User.id == request.userId);
			reply.status = user == null ? PublicUserInfoResponse.Status.InvalidUser : PublicUserInfoResponse.Status.Success;
			if (user != null)
				reply.userPublicData = PublicData(user);
			return reply;
		}

		private object UpdateTutorialProgress(UserRecord me, UpdateTutorialProgressRequest request)
		{
			UpdateTutorialProgressResponse reply = new UpdateTutorialProgressResponse();
			me.User.tutorialProgress = request.tutorialProgress;
			reply.status = UpdateTutorialProgressResponse.Status.Success;
			return reply;
		}

		/// <summary>
		/// The server keeps no friend lists; the contacts are the player's NPC contacts.
		/// </summary>
		private object SocialFriends(UserRecord me)
		{
			GetSocialDataResponse reply = new GetSocialDataResponse();
			reply.status = GetSocialDataResponse.Status.Success;
			reply.npcContacts.AddRange(NpcContacts(me));
			return reply;
		}

		private object ClaimNewsfeed(UserRecord me, List<UserRecord> users, NewsfeedClaimRequest request)
		{
			NewsfeedClaimResponse reply = new NewsfeedClaimResponse();
			UserNewsfeedData news = me.User.newsfeedData.Find(n => n.projectId == request.projectId);
			ulong now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			if (request.projectId == 0)
				reply.status = NewsfeedClaimResponse.Status.InvalidProjectId;
			else if (news == null)
				reply.status = NewsfeedClaimResponse.Status.NothingToClaim;
			else if (news.isClaimed)
				reply.status = NewsfeedClaimResponse.Status.AlreadyClaimed;
			else if (news.dateClaimable > now)
			{
				reply.status = NewsfeedClaimResponse.Status.SuccessTimeLeft;
				reply.timeLeftInSeconds = (long)(news.dateClaimable - now) / 1000;
			}
			else
			{
				news.isClaimed = true;
				me.User.fame += news.fame;
				reply.status = NewsfeedClaimResponse.Status.SuccessClaimFame;
			}
			reply.leaderboardPosition = FamePosition(me, users);
			reply.newsfeedData.AddRange(me.User.newsfeedData);
			return reply;
		}

		private object LogInterstitial(UserRecord me, LogInterstitialRequest request)
		{
			Log("GameServer: " + me.User.id + " watched an interstitial at " + DateTimeOffset.FromUnixTimeMilliseconds(request.date).ToString("u"));
			SecuredNoParameterResponse reply = new SecuredNoParameterResponse();
			reply.status = SecuredNoParameterResponse.Status.Success;
			return reply;
		}

		/// <summary>
		/// No offer-wall provider pays this server, so there is never anything to pay out.
		/// </summary>
		private object OfferWallPayout()
		{
			GetOfferWallPaymentsResponse reply = new GetOfferWallPaymentsResponse();
			reply.status = GetOfferWallPaymentsResponse.Status.Success;
			return reply;
		}
		#endregion

		#region Quests and tasks
		/// <summary>
		/// Each claim is one step of the goal; the step that reaches its completion requirement
		/// pays the goal's outcome rewards and keeps its variable changes, later claims are refused.
		/// </summary>
		private object ClaimGoal(UserRecord me, QuestGoalClaimRequest request)
		{
			QuestGoalClaimResponse reply = new QuestGoalClaimResponse();
			Quest quest = Content.Table<Quest>("Quests").Find(q => q.id == request.questId);
			Goal goal = quest == null ? null : quest.goals.Find(g => g.goalId == request.goalId);
			if (quest == null || me.User.completedQuests.Contains(request.questId))
			{
				reply.status = QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest;
				return reply;
			}
			if (goal == null)
			{
				reply.status = QuestGoalClaimResponse.Status.RequirementsNotMet;
				return reply;
			}
			UserQuest userQuest = me.User.quests.Find(q => q.id == request.questId);
			if (userQuest == null)
			{
				userQuest = new UserQuest();
				userQuest.id = request.questId;
				userQuest.startDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
				me.User.quests.Add(userQuest);
			}
			UserGoal userGoal = userQuest.goals.Find(g => g.goalId == request.goalId);
			if (userGoal == null)
			{
				userGoal = new UserGoal();
				userGoal.goalId = request.goalId;
				userGoal.numTimesRequiredByQuest = (int)Math.Max(1, goal.completionReq);
				userQuest.goals.Add(userGoal);
			}
			if (userGoal.numTimesCompleted >= userGoal.numTimesRequiredByQuest)
			{
				reply.status = QuestGoalClaimResponse.Status.AlreadyClaimed;
				return reply;
			}
			userGoal.numTimesCompleted++;
			if (userGoal.numTimesCompleted == userGoal.numTimesRequiredByQuest && goal.outcome != null)
			{
				reply.awards.AddRange(Award(me.User, goal.outcome.rewards, reply.levelAwards));
				goal.outcome.varChanges.ForEach(change => ChangeVariable(me.User, change));
			}
			reply.status = QuestGoalClaimResponse.Status.Success;
			return reply;
		}

		/// <summary>
		/// The server's quest lines (a quest of the static data and the dialogue that offers it)
		/// whose quest the player has neither finished nor started.
		/// </summary>
		private object RandomQuests(UserRecord me)
		{
			GetRandomQuestsResponse reply = new GetRandomQuestsResponse();
			reply.status = GetRandomQuestsResponse.Status.Success;
			foreach (QuestLine offer in Content.Table<QuestLine>("QuestLines"))
			{
				Quest quest = Content.Table<Quest>("Quests").Find(q => offer.quest != null && q.id == offer.quest.id);
				if (quest == null || quest.ignoreForRandomQuest || me.User.completedQuests.Contains((int)quest.id) || me.User.quests.Any(u => u.id == quest.id))
					continue;
				QuestLine line = new QuestLine();
				line.quest = quest;
				line.dialogue = offer.dialogue;
				line.project = offer.project;
				reply.quests.Add(line);
			}
			return reply;
		}

		/// <summary>
		/// Every task id is one click. Per-click costs are paid first; a task of a skill practises it;
		/// the click that reaches the task's click count completes it and pays its outcome rewards.
		/// </summary>
		private object ClickTasks(UserRecord me, TaskClickBatchRequest request)
		{
			TaskClickBatchResponse reply = new TaskClickBatchResponse();
			reply.status = TaskClickBatchResponse.Status.OK;
			foreach (int taskId in request.taskIds)
			{
				Task task = Content.Table<Task>("Tasks").Find(t => t.id == taskId);
				if (task == null)
				{
					reply.status = TaskClickBatchResponse.Status.TASK_ID_INVALID;
					break;
				}
				if (!task.perClickCosts.All(c => Pay(me.User, c.type, c.quantity)))
				{
					reply.status = TaskClickBatchResponse.Status.NOT_ENOUGH_PLAYER_RESOURCE;
					break;
				}
				if (task.skillId > 0)
					reply.skillAwards.AddRange(Practise(me.User, task.skillId));
				DisplayedTask clicked = Displayed(me.User, task);
				clicked.clickedCount++;
				if (clicked.clickedCount >= Math.Max(1, task.clicks))
				{
					clicked.clickedCount = 0;
					clicked.dateLastCompleted = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
					TaskCompleteAward award = new TaskCompleteAward();
					award.taskId = taskId;
					if (task.outcome != null)
						award.awards.AddRange(Award(me.User, task.outcome.rewards, reply.levelAwards));
					reply.taskCompleteAwards.Add(award);
				}
				if (!reply.displayedTasks.Contains(clicked))
					reply.displayedTasks.Add(clicked);
			}
			reply.userSkillBalances.AddRange(me.User.skills);
			return reply;
		}

		/// <summary>
		/// A click on a task of a skill is a point of that skill; the point that reaches one of the
		/// skill's levels is a skill award of that level.
		/// </summary>
		private List<SkillAward> Practise(User user, int skillId)
		{
			UserSkill skill = user.skills.Find(s => s.skillId == skillId);
			if (skill == null)
			{
				skill = new UserSkill();
				skill.skillId = skillId;
				user.skills.Add(skill);
			}
			skill.points++;
			List<SkillAward> awards = new List<SkillAward>();
			foreach (SkillLevel level in Content.Table<SkillLevel>("SkillLevels").Where(l => l.skillId == skillId && l.points == skill.points))
			{
				SkillAward award = new SkillAward();
				award.skillId = skillId;
				award.levelAward = new LevelAward();
				award.levelAward.level = (int)level.level;
				awards.Add(award);
			}
			return awards;
		}

		/// <summary>
		/// The task as the player sees it: its rewards and the clicks made on it so far, kept with
		/// the current project's tasks or in the user's goalTasks (a new one in the list given, else
		/// goalTasks).
		/// </summary>
		private DisplayedTask Displayed(User user, Task task, List<DisplayedTask> list = null)
		{
			DisplayedTask displayed = (user.currentProject == null ? null : user.currentProject.displayedTasks.Find(d => d.taskId == task.id)) ?? user.goalTasks.Find(d => d.taskId == task.id);
			if (displayed == null)
			{
				displayed = new DisplayedTask();
				displayed.taskId = (int)task.id;
				if (task.outcome != null)
					displayed.rewards.AddRange(task.outcome.rewards);
				(list ?? user.goalTasks).Add(displayed);
			}
			return displayed;
		}
		#endregion

		#region Projects and songs
		/// <summary>
		/// The player's current project, made the given static-data project if it is another one;
		/// null when no project has that id.
		/// </summary>
		private CurrentProject WorkOn(User user, int projectId)
		{
			Project data = Content.Table<Project>("Projects").Find(p => p.projectId == projectId);
			if (data == null)
				return null;
			if (user.currentProject == null || user.currentProject.projectId != projectId)
			{
				user.currentProject = new CurrentProject();
				user.currentProject.projectId = projectId;
				// The game finds the project's definition by this name.
				user.currentProject.projectContext = data.filename;
				user.currentProject.locationBegun = user.locationId;
			}
			return user.currentProject;
		}

		private object StartWorking(UserRecord me, ProjectWorkingRequest request)
		{
			ProjectWorkingResponse reply = new ProjectWorkingResponse();
			CurrentProject project = WorkOn(me.User, request.projectId);
			WorkingScene scene = Content.Table<WorkingScene>("WorkingScenes").Find(w => w.workingSceneId == request.workingSceneId);
			if (project == null)
				reply.status = ProjectWorkingResponse.Status.ProjectNotFound;
			else if (scene == null)
				reply.status = ProjectWorkingResponse.Status.InvalidWorkingSceneId;
			else
			{
				project.displayedTasks.Clear();
				// The project's tasks are kept with it, out of the goal tasks the login restores as well.
				foreach (Task task in Content.Table<Task>("Tasks").Where(t => t.sceneName == scene.scene))
				{
					me.User.goalTasks.RemoveAll(d => d.taskId == task.id);
					Displayed(me.User, task, project.displayedTasks);
				}
				reply.status = project.displayedTasks.Count == 0 ? ProjectWorkingResponse.Status.NoTasksFoundForScene : ProjectWorkingResponse.Status.Success;
				reply.displayedTasks.AddRange(project.displayedTasks);
				// One note a task of the scene, up to the HUD's five; the stage ends after the role's time.
				reply.maxNotesPossible = project.notes = Math.Min(5, project.displayedTasks.Count);
				project.endDate = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 1000UL * Role(request.projectId).time;
			}
			return reply;
		}

		private object SelectSongTitle(UserRecord me, ProjectSelectSongTitleRequest request)
		{
			ProjectSelectSongTitleResponse reply = new ProjectSelectSongTitleResponse();
			CurrentProject project = WorkOn(me.User, request.projectId);
			if (project == null)
				reply.status = ProjectSelectSongTitleResponse.Status.ProjectNotFound;
			else if (request.songTitle == null || string.IsNullOrEmpty(request.songTitle.title))
				reply.status = ProjectSelectSongTitleResponse.Status.PleaseChooseAnotherSongName;
			else
			{
				project.songTitleIfSongRecordProject = request.songTitle;
				project.songTitleString = request.songTitle.title;
				project.inspiration = request.inspiration;
				reply.status = ProjectSelectSongTitleResponse.Status.Success;
			}
			return reply;
		}

		private object SelectVideoSong(UserRecord me, ProjectSelectSongForVideoRequest request)
		{
			ProjectSelectSongForVideoResponse reply = new ProjectSelectSongForVideoResponse();
			CurrentProject project = WorkOn(me.User, request.projectId);
			if (project == null)
				reply.status = ProjectSelectSongForVideoResponse.Status.ProjectNotFound;
			else if (string.IsNullOrEmpty(request.songId))
				reply.status = ProjectSelectSongForVideoResponse.Status.SongNotAvailable;
			else
			{
				project.songIdIfMusicVideoProject = request.songId;
				project.songTitleOfMusicVideo = me.Songs.Where(song => song.id == request.songId).Select(song => song.songName).FirstOrDefault();
				reply.status = ProjectSelectSongForVideoResponse.Status.Success;
			}
			return reply;
		}

		private object SelectTheme(UserRecord me, ProjectSelectThemeRequest request)
		{
			ProjectSelectThemeResponse reply = new ProjectSelectThemeResponse();
			CurrentProject project = WorkOn(me.User, request.projectId);
			if (project == null)
				reply.status = ProjectSelectThemeResponse.Status.ProjectNotFound;
			else
			{
				project.themeId = request.themeId;
				reply.status = ProjectSelectThemeResponse.Status.Success;
			}
			return reply;
		}

		/// <summary>
		/// A title for each inspiration topic of the asked type.
		/// </summary>
		private object SongTitles(GetSongTitlesRequest request)
		{
			GetSongTitlesResponse reply = new GetSongTitlesResponse();
			foreach (InspirationTopic topic in Content.Table<InspirationTopic>("InspirationTopics").Where(t => t.inspirationType == request.inspirationType))
			{
				SongTitle title = new SongTitle();
				title.part1 = topic.id;
				title.title = topic.displayName;
				reply.titles.Add(title);
			}
			reply.status = reply.titles.Count > 0 ? GetSongTitlesResponse.Status.Success : GetSongTitlesResponse.Status.ProtoResponseMappingError;
			return reply;
		}

		/// <summary>
		/// The songs the player has recorded.
		/// </summary>
		private object UserSongs(UserRecord me)
		{
			GetUserSongsResponse reply = new GetUserSongsResponse();
			reply.status = GetUserSongsResponse.Status.Success;
			reply.songs.AddRange(me.Songs);
			return reply;
		}

		/// <summary>
		/// The role (time, target, rewards) of the static-data project.
		/// </summary>
		private ProjectRoles Role(int projectId)
		{
			Project project = Content.Table<Project>("Projects").Find(p => p.projectId == projectId);
			return Content.Table<ProjectRoles>("ProjectRoless").Find(r => project != null && r.id == project.projectRoleId) ?? new ProjectRoles();
		}
		#endregion

		#region Furniture and avatar
		/// <summary>
		/// Buys the furniture not yet owned at its static-data price and places it at the button;
		/// the last item sent is the one shown.
		/// </summary>
		private object PurchaseFurniture(UserRecord me, FurniturePurchaseRequest request)
		{
			FurniturePurchaseResponse reply = new FurniturePurchaseResponse();
			List<FurnitureItem> catalog = Content.Table<FurnitureItem>("FurnitureItems");
			List<FurnitureItem> items = request.furnitureItems.Select(r => catalog.Find(f => f.id == r.referenceId)).ToList();
			List<FurnitureItem> toBuy = items.Where(f => f != null && !Placed(me.User, f)).ToList();
			long soft = toBuy.Sum(f => (long)f.softCurrencyValue);
			long hard = toBuy.Sum(f => (long)f.hardCurrencyValue);
			if (items.Count == 0 || items.Contains(null))
				reply.status = FurniturePurchaseResponse.Status.ItemNotFound;
			else if (soft > me.User.softCurrency)
				reply.status = FurniturePurchaseResponse.Status.InsufficientSoftCurrency;
			else if (hard > me.User.hardCurrency)
				reply.status = FurniturePurchaseResponse.Status.InsufficientHardCurrency;
			else
			{
				me.User.softCurrency -= soft;
				me.User.hardCurrency -= hard;
				foreach (FurnitureItem item in items)
					Place(me.User, request.placeableButtonId, item);
				reply.status = FurniturePurchaseResponse.Status.Success;
			}
			reply.softCurrencyBalance = me.User.softCurrency;
			reply.hardCurrencyBalance = me.User.hardCurrency;
			reply.locationInventory.AddRange(PlacedSets(me.User, (uint)me.User.locationId));
			reply.instruments.AddRange(PlacedSets(me.User, 0));
			return reply;
		}

		/// <summary>
		/// Shows owned furniture at the button.
		/// </summary>
		private object UpdateFurniture(UserRecord me, FurnitureStateUpdateRequest request)
		{
			FurnitureStateUpdateResponse reply = new FurnitureStateUpdateResponse();
			List<FurnitureItem> catalog = Content.Table<FurnitureItem>("FurnitureItems");
			List<FurnitureItem> items = request.selectedItems.Select(r => catalog.Find(f => f.id == r.referenceId)).ToList();
			if (items.Count == 0 || items.Any(f => f == null || !Placed(me.User, f)))
				reply.status = FurnitureStateUpdateResponse.Status.ProtoResponseMappingError;
			else
			{
				foreach (FurnitureItem item in items)
					Place(me.User, request.placeableButtonId, item);
				reply.status = FurnitureStateUpdateResponse.Status.Success;
			}
			reply.locationInventory.AddRange(PlacedSets(me.User, (uint)me.User.locationId));
			reply.instruments.AddRange(PlacedSets(me.User, 0));
			return reply;
		}

		/// <summary>
		/// Wears (W) or takes off (E) owned body items and sets the colours.
		/// </summary>
		private object UpdateAvatar(UserRecord me, AvatarUpdateRequest request)
		{
			AvatarUpdateResponse reply = new AvatarUpdateResponse();
			List<BodyItem> catalog = Content.Table<BodyItem>("BodyItems");
			reply.status = AvatarUpdateResponse.Status.Success;
			foreach (ItemStateUpdateData change in request.items)
			{
				if (!catalog.Any(b => b.id == change.itemRefId))
					reply.status = AvatarUpdateResponse.Status.InvalidBodyItemId;
				else if (!Owns(me.User, change.itemCategoryId, change.itemRefId))
					reply.status = AvatarUpdateResponse.Status.BodyItemNotFoundInInventory;
			}
			if (reply.status == AvatarUpdateResponse.Status.Success)
			{
				foreach (ItemStateUpdateData change in request.items)
				{
					if (change.state == ItemStateUpdateData.State.W)
						Equip(me.User, change.itemCategoryId, change.itemRefId);
					else
						me.User.equippedBodyItems.RemoveAll(e => e.bodyEquipCategoryId == EquipSlot(change.itemCategoryId) && e.refId == change.itemRefId);
				}
				me.User.hairColor = request.hairColor;
				me.User.skinColor = request.skinColor;
				me.User.eyeColor = request.eyeColor;
				me.User.lipColor = request.lipColor;
				me.User.eyeShadowColor = request.eyeShadowColor;
			}
			reply.equippedBodyItems.AddRange(me.User.equippedBodyItems);
			return reply;
		}

		/// <summary>
		/// The set of items at a placement button (kept in the user's instruments), showing this
		/// item; an instrument (a skill's furniture category) has one set for its category.
		/// </summary>
		private void Place(User user, int placementButtonId, FurnitureItem item)
		{
			bool instrument = Content.Table<Skill>("Skills").Any(k => k.furnitureCategoryId != 0 && k.furnitureCategoryId == item.itemCategoryId);
			SinglePlaceableItemSet set = user.instruments.Find(s => s.categoryId == item.itemCategoryId && (instrument || s.placementButtonId == placementButtonId));
			if (set == null)
			{
				set = new SinglePlaceableItemSet();
				set.placementButtonId = placementButtonId;
				set.categoryId = (int)item.itemCategoryId;
				user.instruments.Add(set);
			}
			int index = set.items.FindIndex(r => r.referenceId == item.id);
			if (index < 0)
			{
				RefItem refItem = new RefItem();
				refItem.itemCategoryId = (int)item.itemCategoryId;
				refItem.referenceId = (int)item.id;
				set.items.Add(refItem);
				index = set.items.Count - 1;
			}
			set.selectedIndex = index;
		}

		/// <summary>
		/// Furniture is owned once it stands in one of the user's placed sets.
		/// </summary>
		private static bool Placed(User user, FurnitureItem item)
		{
			return user.instruments.Any(s => s.items.Any(r => r.referenceId == item.id));
		}

		/// <summary>
		/// The placed sets whose furniture belongs to a location; location 0 holds what goes with
		/// the player everywhere (instruments).
		/// </summary>
		private IEnumerable<SinglePlaceableItemSet> PlacedSets(User user, uint locationId)
		{
			List<FurnitureItem> catalog = Content.Table<FurnitureItem>("FurnitureItems");
			return user.instruments.Where(s => s.items.Count > 0 && catalog.Any(f => f.id == s.items[0].referenceId && f.locationId == locationId));
		}
		#endregion

		#region Balances and rewards
		/// <summary>
		/// Takes a cost from the user; false, and nothing taken, when the balance is short.
		/// </summary>
		private static bool Pay(User user, Cost.Type type, long quantity)
		{
			switch (type)
			{
				case Cost.Type.SoftCurrency:
					if (user.softCurrency < quantity)
						return false;
					user.softCurrency -= quantity;
					return true;
				case Cost.Type.HardCurrency:
					if (user.hardCurrency < quantity)
						return false;
					user.hardCurrency -= quantity;
					return true;
				case Cost.Type.Energy:
					if (user.energy < quantity)
						return false;
					user.energy -= quantity;
					return true;
				default:
					return true;
			}
		}

		private static List<ItemAwarded> Balances(User user)
		{
			return new List<ItemAwarded>
			{
				Awarded(AwardableEnum.Cash, (int)user.softCurrency, 0),
				Awarded(AwardableEnum.Gems, (int)user.hardCurrency, 0),
				Awarded(AwardableEnum.Energy, (int)user.energy, 0, user.energy),
			};
		}

		private static ItemAwarded Awarded(AwardableEnum type, int quantity, int refId, float floatQuantity = 0)
		{
			ItemAwarded awarded = new ItemAwarded();
			awarded.item = new ItemQuantity();
			awarded.item.type = type;
			awarded.item.quantity = quantity;
			awarded.item.refId = refId;
			awarded.floatQuantity = floatQuantity != 0 ? floatQuantity : quantity;
			return awarded;
		}

		/// <summary>
		/// The player's level: the highest PlayerLevel whose xp the user has reached.
		/// </summary>
		private uint Level(User user)
		{
			PlayerLevel level = Content.Table<PlayerLevel>("PlayerLevels").Where(l => l.xp <= (ulong)Math.Max(0, user.xp)).OrderBy(l => l.level).LastOrDefault();
			return level != null ? level.level : 1;
		}

		/// <summary>
		/// Gives the rewards to the user and returns them as awarded; a level reached through the
		/// XP goes to levelAwards.
		/// </summary>
		private List<ItemAwarded> Award(User user, List<Reward> rewards, List<LevelAward> levelAwards)
		{
			List<ItemAwarded> awarded = new List<ItemAwarded>();
			uint levelBefore = Level(user);
			foreach (Reward reward in rewards)
			{
				switch (reward.type)
				{
					case AwardableEnum.Cash: user.softCurrency += reward.quantity; break;
					case AwardableEnum.Gems: user.hardCurrency += reward.quantity; break;
					case AwardableEnum.XP: user.xp += reward.quantity; break;
					case AwardableEnum.Energy: user.energy = Math.Min(user.energy + reward.quantity, Math.Max(user.energyCap, user.energy)); break;
					case AwardableEnum.EnergyCap: user.energyCap += reward.quantity; break;
					case AwardableEnum.Fame: user.fame += reward.quantity; break;
					case AwardableEnum.ProjectPoints:
						if (user.currentProject != null)
							user.currentProject.pointsEarned += reward.quantity;
						break;
					case AwardableEnum.ItemBody:
						BodyItem bodyItem = Content.Table<BodyItem>("BodyItems").Find(b => b.id == reward.refId);
						if (bodyItem != null)
							AddToInventory(user, (int)bodyItem.itemCategoryId, (int)bodyItem.id);
						break;
					case AwardableEnum.ItemFurniture:
						FurnitureItem furniture = Content.Table<FurnitureItem>("FurnitureItems").Find(f => f.id == reward.refId);
						if (furniture != null)
							Place(user, 0, furniture);
						break;
					default:
						InspirationTypeEnum inspirationType;
						if (!Enum.TryParse(reward.type.ToString().Replace("Inspiration", string.Empty), out inspirationType))
							break;
						UserInspiration inspiration = user.inspiration.Find(i => i.inspirationType == inspirationType);
						if (inspiration == null)
						{
							inspiration = new UserInspiration();
							inspiration.inspirationType = inspirationType;
							user.inspiration.Add(inspiration);
						}
						inspiration.points += reward.quantity;
						break;
				}
				awarded.Add(Awarded(reward.type, reward.quantity, reward.refId));
			}
			// A level award carries only the level reached; the server holds no level outcomes.
			for (uint level = levelBefore + 1; level <= Level(user); level++)
			{
				LevelAward levelAward = new LevelAward();
				levelAward.level = (int)level;
				levelAwards.Add(levelAward);
			}
			return awarded;
		}

		#endregion
	}
}
