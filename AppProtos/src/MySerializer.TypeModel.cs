/*
 * The model's entry points. protobuf-net's TypeModel finds a type's key in the known-types table
 * and hands each root object, and each length-prefixed item, to the Write or Read method of that
 * key; nested messages are written and read by the slices directly. Messages come first, then the
 * enums that have a Write and Read of their own (a root enum travels as field 1).
 */
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The types this model serializes; a type's index here is its key.
    /// </summary>
    private static readonly System.Type[] knownTypes = new System.Type[]
    {
        typeof(global::AppProtos.AddFriendRequest),
        typeof(global::AppProtos.AddFriendResponse),
        typeof(global::AppProtos.AddNpcContactRequest),
        typeof(global::AppProtos.AddNpcContactResponse),
        typeof(global::AppProtos.Analytics),
        typeof(global::AppProtos.Asset),
        typeof(global::AppProtos.AuditionScene),
        typeof(global::AppProtos.AvatarPurchaseRequest),
        typeof(global::AppProtos.AvatarPurchaseResponse),
        typeof(global::AppProtos.AvatarUpdateRequest),
        typeof(global::AppProtos.AvatarUpdateResponse),
        typeof(global::AppProtos.BlockUserRequest),
        typeof(global::AppProtos.BlockUserResponse),
        typeof(global::AppProtos.BodyItem),
        typeof(global::AppProtos.BuyOrderPackageRequest),
        typeof(global::AppProtos.BuyOrderPackageResponse),
        typeof(global::AppProtos.ChooseDialogueNodeUserResponseRequest),
        typeof(global::AppProtos.ChooseDialogueNodeUserResponseResponse),
        typeof(global::AppProtos.Cost),
        typeof(global::AppProtos.Costar),
        typeof(global::AppProtos.CurrentProject),
        typeof(global::AppProtos.DelayedFameAward),
        typeof(global::AppProtos.DeviceInfo),
        typeof(global::AppProtos.Dialogue),
        typeof(global::AppProtos.DialogueNode),
        typeof(global::AppProtos.DialogueNodeTextPage),
        typeof(global::AppProtos.DialogueNodeUserResponse),
        typeof(global::AppProtos.DisplayType),
        typeof(global::AppProtos.DisplayedTask),
        typeof(global::AppProtos.EquippedBodyItem),
        typeof(global::AppProtos.Error),
        typeof(global::AppProtos.Event),
        typeof(global::AppProtos.FameLeaderboardPosition),
        typeof(global::AppProtos.FilteredWord),
        typeof(global::AppProtos.FurnitureItem),
        typeof(global::AppProtos.FurniturePurchaseRequest),
        typeof(global::AppProtos.FurniturePurchaseResponse),
        typeof(global::AppProtos.FurnitureStateUpdateRequest),
        typeof(global::AppProtos.FurnitureStateUpdateResponse),
        typeof(global::AppProtos.GameConstants),
        typeof(global::AppProtos.Gender),
        typeof(global::AppProtos.GetAllAssetsResponse),
        typeof(global::AppProtos.GetAllDialoguesResponse),
        typeof(global::AppProtos.GetAllFurnitureItemsReply),
        typeof(global::AppProtos.GetAllInspirationTypesReply),
        typeof(global::AppProtos.GetAllItemCategoriesReply),
        typeof(global::AppProtos.GetAllLocationsReply),
        typeof(global::AppProtos.GetAllNewsOutletsResponse),
        typeof(global::AppProtos.GetAllNpcsResponse),
        typeof(global::AppProtos.GetAllProjectRolesResponse),
        typeof(global::AppProtos.GetAllProjectsResponse),
        typeof(global::AppProtos.GetAllQuestRolesResponse),
        typeof(global::AppProtos.GetAllQuestsResponse),
        typeof(global::AppProtos.GetAllSkillsResponse),
        typeof(global::AppProtos.GetAllSongTitleBlacklistsReply),
        typeof(global::AppProtos.GetAllSongTitleInspirationsReply),
        typeof(global::AppProtos.GetAllSongTitleWordsReply),
        typeof(global::AppProtos.GetAllTasksResponse),
        typeof(global::AppProtos.GetAllTutorialArrowsResponse),
        typeof(global::AppProtos.GetAllTutorialPromptsResponse),
        typeof(global::AppProtos.GetAllUnlockTypesReply),
        typeof(global::AppProtos.GetBodyItemsInCategoryResponse),
        typeof(global::AppProtos.GetFameLeaderboardResponse),
        typeof(global::AppProtos.GetItemsInCategoryRequest),
        typeof(global::AppProtos.GetOfferWallPaymentsResponse),
        typeof(global::AppProtos.GetRandomQuestsResponse),
        typeof(global::AppProtos.GetSocialDataResponse),
        typeof(global::AppProtos.GetSongLeaderboardResponse),
        typeof(global::AppProtos.GetSongTitlesRequest),
        typeof(global::AppProtos.GetSongTitlesResponse),
        typeof(global::AppProtos.GetUserSongsResponse),
        typeof(global::AppProtos.GetVideoPayoutRequest),
        typeof(global::AppProtos.GetVideoPayoutResponse),
        typeof(global::AppProtos.Goal),
        typeof(global::AppProtos.HintText),
        typeof(global::AppProtos.InGameIdsFromSocialNetworkFriendsRequest),
        typeof(global::AppProtos.InitRequest),
        typeof(global::AppProtos.InitResponse),
        typeof(global::AppProtos.InspirationTopic),
        typeof(global::AppProtos.InspirationType),
        typeof(global::AppProtos.InventoryCategory),
        typeof(global::AppProtos.ItemAwarded),
        typeof(global::AppProtos.ItemCategory),
        typeof(global::AppProtos.ItemPurchaseRequest),
        typeof(global::AppProtos.ItemPurchaseResponse),
        typeof(global::AppProtos.ItemQuantity),
        typeof(global::AppProtos.ItemStateUpdateData),
        typeof(global::AppProtos.LeaderboardLeague),
        typeof(global::AppProtos.LeagueAward),
        typeof(global::AppProtos.LevelAward),
        typeof(global::AppProtos.Location),
        typeof(global::AppProtos.LogInterstitialRequest),
        typeof(global::AppProtos.ManageBodyItemRequest),
        typeof(global::AppProtos.ManageBodyItemResponse),
        typeof(global::AppProtos.ManageDialogueRequest),
        typeof(global::AppProtos.ManageDialogueResponse),
        typeof(global::AppProtos.ManageFurnitureItemRequest),
        typeof(global::AppProtos.ManageLocationRequest),
        typeof(global::AppProtos.ManageNpcRequest),
        typeof(global::AppProtos.ManageNpcResponse),
        typeof(global::AppProtos.ManageQuestRequest),
        typeof(global::AppProtos.ManageQuestResponse),
        typeof(global::AppProtos.ManageSongTitleBlacklistRequest),
        typeof(global::AppProtos.ManageSongTitleInspirationRequest),
        typeof(global::AppProtos.ManageSongTitleWordRequest),
        typeof(global::AppProtos.ManageTutorialArrowRequest),
        typeof(global::AppProtos.ManageTutorialArrowResponse),
        typeof(global::AppProtos.ManageTutorialPromptRequest),
        typeof(global::AppProtos.ManageTutorialPromptResponse),
        typeof(global::AppProtos.NewsOutlet),
        typeof(global::AppProtos.NewsOutletMessage),
        typeof(global::AppProtos.Newsfeed),
        typeof(global::AppProtos.NewsfeedClaimRequest),
        typeof(global::AppProtos.NewsfeedClaimResponse),
        typeof(global::AppProtos.Npc),
        typeof(global::AppProtos.NpcSkillBalance),
        typeof(global::AppProtos.OrderPackage),
        typeof(global::AppProtos.OrderPackageContent),
        typeof(global::AppProtos.Outcome),
        typeof(global::AppProtos.OwnableProperty),
        typeof(global::AppProtos.PayloadSecurity),
        typeof(global::AppProtos.PlaceContactRequest),
        typeof(global::AppProtos.PlaceContactResponse),
        typeof(global::AppProtos.PlayerLevel),
        typeof(global::AppProtos.ProgressTutorialRequest),
        typeof(global::AppProtos.ProgressTutorialResponse),
        typeof(global::AppProtos.Project),
        typeof(global::AppProtos.ProjectAuditionChat),
        typeof(global::AppProtos.ProjectCompleteRequest),
        typeof(global::AppProtos.ProjectCompleteResponse),
        typeof(global::AppProtos.ProjectExtendTimeRequest),
        typeof(global::AppProtos.ProjectExtendTimeResponse),
        typeof(global::AppProtos.ProjectNpc),
        typeof(global::AppProtos.ProjectRoleReward),
        typeof(global::AppProtos.ProjectRoles),
        typeof(global::AppProtos.ProjectSelectSongForVideoRequest),
        typeof(global::AppProtos.ProjectSelectSongForVideoResponse),
        typeof(global::AppProtos.ProjectSelectSongTitleRequest),
        typeof(global::AppProtos.ProjectSelectSongTitleResponse),
        typeof(global::AppProtos.ProjectSelectThemeRequest),
        typeof(global::AppProtos.ProjectSelectThemeResponse),
        typeof(global::AppProtos.ProjectWorkingRequest),
        typeof(global::AppProtos.ProjectWorkingResponse),
        typeof(global::AppProtos.PublicUserInfoRequest),
        typeof(global::AppProtos.PublicUserInfoResponse),
        typeof(global::AppProtos.Quest),
        typeof(global::AppProtos.QuestCompleteRequest),
        typeof(global::AppProtos.QuestCompleteResponse),
        typeof(global::AppProtos.QuestGoalClaimRequest),
        typeof(global::AppProtos.QuestGoalClaimResponse),
        typeof(global::AppProtos.QuestLine),
        typeof(global::AppProtos.QuestRole),
        typeof(global::AppProtos.QuestSkipWaitRequest),
        typeof(global::AppProtos.QuestSkipWaitResponse),
        typeof(global::AppProtos.RandomNpc),
        typeof(global::AppProtos.RandomRewardContent),
        typeof(global::AppProtos.RefItem),
        typeof(global::AppProtos.ReportPlayerRequest),
        typeof(global::AppProtos.ReportPlayerResponse),
        typeof(global::AppProtos.Reward),
        typeof(global::AppProtos.SceneVariable),
        typeof(global::AppProtos.SecuredNoParameterRequest),
        typeof(global::AppProtos.SecuredNoParameterResponse),
        typeof(global::AppProtos.SelectableItem),
        typeof(global::AppProtos.ServiceCallResponse),
        typeof(global::AppProtos.SinglePlaceableItemSet),
        typeof(global::AppProtos.Skill),
        typeof(global::AppProtos.SkillAward),
        typeof(global::AppProtos.SkillLevel),
        typeof(global::AppProtos.SlotColor),
        typeof(global::AppProtos.SlotName),
        typeof(global::AppProtos.SlotNameToColor),
        typeof(global::AppProtos.SocialNetworkLinkedPlayer),
        typeof(global::AppProtos.SongLeaderboardPosition),
        typeof(global::AppProtos.SongTitle),
        typeof(global::AppProtos.SongTitleInspiration),
        typeof(global::AppProtos.SongTitleWord),
        typeof(global::AppProtos.SongTitleWordServiceCallResponse),
        typeof(global::AppProtos.Sound),
        typeof(global::AppProtos.StringChange),
        typeof(global::AppProtos.SupportedLanguage),
        typeof(global::AppProtos.Task),
        typeof(global::AppProtos.TaskCategory),
        typeof(global::AppProtos.TaskClickBatchRequest),
        typeof(global::AppProtos.TaskClickBatchResponse),
        typeof(global::AppProtos.TaskCompleteAward),
        typeof(global::AppProtos.TaskGroup),
        typeof(global::AppProtos.TasksShowRequest),
        typeof(global::AppProtos.TasksShowResponse),
        typeof(global::AppProtos.Texture),
        typeof(global::AppProtos.TextureBundle),
        typeof(global::AppProtos.TutorialArrow),
        typeof(global::AppProtos.TutorialPrompt),
        typeof(global::AppProtos.UnfriendRequest),
        typeof(global::AppProtos.UnfriendResponse),
        typeof(global::AppProtos.UnlockType),
        typeof(global::AppProtos.UpdateProjectRequest),
        typeof(global::AppProtos.UpdateProjectResponse),
        typeof(global::AppProtos.UpdateProjectRoleRequest),
        typeof(global::AppProtos.UpdateProjectRoleResponse),
        typeof(global::AppProtos.UpdateSocialNetworkOauthRequest),
        typeof(global::AppProtos.UpdateSocialNetworkResponse),
        typeof(global::AppProtos.UpdateTaskRequest),
        typeof(global::AppProtos.UpdateTaskResponse),
        typeof(global::AppProtos.UpdateTutorialProgressRequest),
        typeof(global::AppProtos.UpdateTutorialProgressResponse),
        typeof(global::AppProtos.User),
        typeof(global::AppProtos.UserEnergyUpdateRequest),
        typeof(global::AppProtos.UserEnergyUpdateResponse),
        typeof(global::AppProtos.UserGoal),
        typeof(global::AppProtos.UserIdentityUpdateRequest),
        typeof(global::AppProtos.UserIdentityUpdateResponse),
        typeof(global::AppProtos.UserInspiration),
        typeof(global::AppProtos.UserLoginRequest),
        typeof(global::AppProtos.UserLoginResponse),
        typeof(global::AppProtos.UserNewsfeedData),
        typeof(global::AppProtos.UserPublicData),
        typeof(global::AppProtos.UserQuest),
        typeof(global::AppProtos.UserRefreshRequest),
        typeof(global::AppProtos.UserRefreshResponse),
        typeof(global::AppProtos.UserSearchResponse),
        typeof(global::AppProtos.UserSkill),
        typeof(global::AppProtos.UserSong),
        typeof(global::AppProtos.UserVariable),
        typeof(global::AppProtos.VarChange),
        typeof(global::AppProtos.VarRequirements),
        typeof(global::AppProtos.VideoPayout),
        typeof(global::AppProtos.VisitLocationRequest),
        typeof(global::AppProtos.VisitLocationResponse),
        typeof(global::AppProtos.WorkingScene),
        typeof(global::AppProtos.Dialogue.RandomTypeEnum),
        typeof(global::AppProtos.Dialogue.StyleEnum),
        typeof(global::AppProtos.Dialogue.Type),
        typeof(global::AppProtos.FurniturePurchaseResponse.Status),
        typeof(global::AppProtos.FurnitureStateUpdateResponse.Status),
        typeof(global::AppProtos.GetAllAssetsResponse.Status),
        typeof(global::AppProtos.GetAllDialoguesResponse.Status),
        typeof(global::AppProtos.GetAllFurnitureItemsReply.Status),
        typeof(global::AppProtos.GetAllInspirationTypesReply.Status),
        typeof(global::AppProtos.GetAllItemCategoriesReply.Status),
        typeof(global::AppProtos.GetAllLocationsReply.Status),
        typeof(global::AppProtos.GetAllNewsOutletsResponse.Status),
        typeof(global::AppProtos.GetAllNpcsResponse.Status),
        typeof(global::AppProtos.GetAllProjectRolesResponse.Status),
        typeof(global::AppProtos.GetAllProjectsResponse.Status),
        typeof(global::AppProtos.GetAllQuestRolesResponse.Status),
        typeof(global::AppProtos.GetAllQuestsResponse.Status),
        typeof(global::AppProtos.GetAllSkillsResponse.Status),
        typeof(global::AppProtos.GetAllSongTitleBlacklistsReply.Status),
        typeof(global::AppProtos.GetAllSongTitleInspirationsReply.Status),
        typeof(global::AppProtos.GetAllSongTitleWordsReply.Status),
        typeof(global::AppProtos.GetAllTasksResponse.Status),
        typeof(global::AppProtos.GetAllTutorialArrowsResponse.Status),
        typeof(global::AppProtos.GetAllTutorialPromptsResponse.Status),
        typeof(global::AppProtos.GetAllUnlockTypesReply.Status),
        typeof(global::AppProtos.GetBodyItemsInCategoryResponse.Status),
        typeof(global::AppProtos.GetFameLeaderboardResponse.Status),
        typeof(global::AppProtos.GetOfferWallPaymentsResponse.Status),
        typeof(global::AppProtos.GetRandomQuestsResponse.Status),
        typeof(global::AppProtos.GetSocialDataResponse.Status),
        typeof(global::AppProtos.GetSongLeaderboardResponse.Status),
        typeof(global::AppProtos.GetSongTitlesResponse.Status),
        typeof(global::AppProtos.GetUserSongsResponse.Status),
        typeof(global::AppProtos.GetVideoPayoutRequest.Type),
        typeof(global::AppProtos.GetVideoPayoutResponse.Status),
        typeof(global::AppProtos.Goal.Type),
        typeof(global::AppProtos.InitResponse.Status),
        typeof(global::AppProtos.InspirationTypeEnum),
        typeof(global::AppProtos.ItemPurchaseResponse.Status),
        typeof(global::AppProtos.ItemStateUpdateData.State),
        typeof(global::AppProtos.ManageBodyItemRequest.Operation),
        typeof(global::AppProtos.ManageBodyItemResponse.Status),
        typeof(global::AppProtos.ManageDialogueRequest.Operation),
        typeof(global::AppProtos.ManageDialogueResponse.Status),
        typeof(global::AppProtos.ManageFurnitureItemRequest.Operation),
        typeof(global::AppProtos.ManageLocationRequest.Operation),
        typeof(global::AppProtos.ManageNpcRequest.Operation),
        typeof(global::AppProtos.ManageNpcResponse.Status),
        typeof(global::AppProtos.ManageQuestRequest.Operation),
        typeof(global::AppProtos.ManageQuestResponse.Status),
        typeof(global::AppProtos.ManageSongTitleBlacklistRequest.Operation),
        typeof(global::AppProtos.ManageSongTitleInspirationRequest.Operation),
        typeof(global::AppProtos.ManageSongTitleWordRequest.Operation),
        typeof(global::AppProtos.ManageTutorialArrowRequest.Operation),
        typeof(global::AppProtos.ManageTutorialArrowResponse.Status),
        typeof(global::AppProtos.ManageTutorialPromptRequest.Operation),
        typeof(global::AppProtos.ManageTutorialPromptResponse.Status),
        typeof(global::AppProtos.OrderPackageContent.Type),
        typeof(global::AppProtos.PlaceContactResponse.Status),
        typeof(global::AppProtos.ProgressTutorialResponse.Status),
        typeof(global::AppProtos.ProjectSelectSongForVideoResponse.Status),
        typeof(global::AppProtos.ProjectSelectSongTitleResponse.Status),
        typeof(global::AppProtos.ProjectSelectThemeResponse.Status),
        typeof(global::AppProtos.ProjectWorkingResponse.Status),
        typeof(global::AppProtos.PublicUserInfoResponse.Status),
        typeof(global::AppProtos.PurchaseScoreTierEnum),
        typeof(global::AppProtos.QuestCompleteResponse.Status),
        typeof(global::AppProtos.QuestGoalClaimResponse.Status),
        typeof(global::AppProtos.QuestSkipWaitResponse.Status),
        typeof(global::AppProtos.ReportPlayerResponse.Status),
        typeof(global::AppProtos.SongTitleWordServiceCallResponse.Status),
        typeof(global::AppProtos.TaskClickBatchResponse.Status),
        typeof(global::AppProtos.TasksShowResponse.Status),
        typeof(global::AppProtos.TutorialArrow.Direction),
        typeof(global::AppProtos.UnfriendResponse.Status),
        typeof(global::AppProtos.UpdateProjectRequest.Operation),
        typeof(global::AppProtos.UpdateProjectResponse.Status),
        typeof(global::AppProtos.UpdateProjectRoleRequest.Operation),
        typeof(global::AppProtos.UpdateProjectRoleResponse.Status),
        typeof(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType),
        typeof(global::AppProtos.UpdateSocialNetworkResponse.Status),
        typeof(global::AppProtos.UpdateTaskRequest.Operation),
        typeof(global::AppProtos.UpdateTaskResponse.Status),
        typeof(global::AppProtos.UpdateTutorialProgressResponse.Status),
        typeof(global::AppProtos.UserIdentityUpdateResponse.Status),
        typeof(global::AppProtos.VarChange.Operation),
        typeof(global::AppProtos.VideoPayout.Type)
    };
    /// <summary>
    /// Built once, when the class's static fields are initialized, so each key lookup afterwards is
    /// a hash lookup rather than a scan of knownTypes. C# runs static field initializers in textual
    /// order, and this initializer calls BuildKnownTypeKeys, which reads knownTypes. This
    /// declaration must therefore stay below the knownTypes array. If it were moved above,
    /// knownTypes would still be null when it runs, and the type initializer would fail before any
    /// serialization could happen.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypeKeys = BuildKnownTypeKeys();

    /// <summary>
    /// Inverts knownTypes into a type-to-index map, so a type's position in the array becomes its
    /// key. For example, Gender sits at index 40, so the map holds Gender → 40, and GetKeyImpl
    /// later returns 40 for it. The Serialize and Deserialize switches are written against these
    /// same positions, so the array order and both switches have to change together.
    /// </summary>
    private static System.Collections.Generic.Dictionary<System.Type, int> BuildKnownTypeKeys()
    {
        // The capacity is set to the array length up front, so filling the map with one entry per
        // known type never triggers a resize. The switches below handle keys 0 through 316, which
        // is the range this map is expected to cover.
        System.Collections.Generic.Dictionary<System.Type, int> keys = new System.Collections.Generic.Dictionary<System.Type, int>(knownTypes.Length);
        // Dictionary.Add throws ArgumentException when a key is already present. A type listed
        // twice in knownTypes therefore makes this loop throw inside the static initializer, and
        // the class becomes unusable instead of mapping one type to two keys. Indices are assigned
        // in array order, so the first entry, AddFriendRequest, gets 0, and each following entry
        // gets the previous index plus one.
        for(int i = 0; i < knownTypes.Length; i++) keys.Add(knownTypes[i], i);
        // Returns the filled map, which is stored in the static readonly field and never modified
        // afterwards. All later reads are lookups only.
        return keys;
    }

    /// <summary>
    /// Returns the key of a known type, or -1 so that protobuf-net reports the type as unexpected.
    /// </summary>
    protected override int GetKeyImpl(System.Type key)
    {
        // Receives the key from TryGetValue. It is left at 0 when the lookup fails, but the
        // conditional below never returns it in that case.
        int index;
        // The match is on the exact Type object, so a class derived from a listed message, or a
        // Nullable wrapper around a listed enum, is not found and gets -1. Two traces:
        // typeof(global::AppProtos.InitResponse.Status) gives 266, the key of the InitResponse
        // case in the enum block, and typeof(int) is not in the map, so it gives -1.
        return knownTypeKeys.TryGetValue(key, out index) ? index : -1;
    }

    /// <summary>
    /// Takes a key produced by GetKeyImpl and passes the object to the matching typed Write method.
    /// The cast in each case must agree with the type at that index in knownTypes; otherwise the
    /// cast throws InvalidCastException. For keys 230 to 316 the cast unboxes an enum, so a null
    /// value there throws NullReferenceException instead of reaching the writer. Every case returns
    /// straight after its call, so exactly one writer runs per call.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        // There is no default branch. A key outside 0 to 316, such as the -1 that GetKeyImpl
        // returns for an unknown type, matches no case, and the method returns without writing
        // anything to dest.
        switch(key)
        {
            // Key 0, the first entry of knownTypes. Trace: serializing an AddFriendRequest makes
            // GetKeyImpl return 0, this case casts the object back to AddFriendRequest, and
            // WriteAddFriendRequest writes its fields to dest. If a type were inserted ahead of it
            // in knownTypes, key 0 would point at the new type while this case still cast to
            // AddFriendRequest.
            case 0: WriteAddFriendRequest((global::AppProtos.AddFriendRequest)value, dest); return;
            // Key 1 relies on AddFriendResponse staying second in knownTypes. The request and
            // response types of each call sit next to each other here only because the table lists
            // them that way, and nothing in this switch depends on that pairing.
            case 1: WriteAddFriendResponse((global::AppProtos.AddFriendResponse)value, dest); return;
            case 2: WriteAddNpcContactRequest((global::AppProtos.AddNpcContactRequest)value, dest); return;
            case 3: WriteAddNpcContactResponse((global::AppProtos.AddNpcContactResponse)value, dest); return;
            case 4: WriteAnalytics((global::AppProtos.Analytics)value, dest); return;
            case 5: WriteAsset((global::AppProtos.Asset)value, dest); return;
            case 6: WriteAuditionScene((global::AppProtos.AuditionScene)value, dest); return;
            case 7: WriteAvatarPurchaseRequest((global::AppProtos.AvatarPurchaseRequest)value, dest); return;
            case 8: WriteAvatarPurchaseResponse((global::AppProtos.AvatarPurchaseResponse)value, dest); return;
            case 9: WriteAvatarUpdateRequest((global::AppProtos.AvatarUpdateRequest)value, dest); return;
            case 10: WriteAvatarUpdateResponse((global::AppProtos.AvatarUpdateResponse)value, dest); return;
            case 11: WriteBlockUserRequest((global::AppProtos.BlockUserRequest)value, dest); return;
            case 12: WriteBlockUserResponse((global::AppProtos.BlockUserResponse)value, dest); return;
            case 13: WriteBodyItem((global::AppProtos.BodyItem)value, dest); return;
            case 14: WriteBuyOrderPackageRequest((global::AppProtos.BuyOrderPackageRequest)value, dest); return;
            case 15: WriteBuyOrderPackageResponse((global::AppProtos.BuyOrderPackageResponse)value, dest); return;
            case 16: WriteChooseDialogueNodeUserResponseRequest((global::AppProtos.ChooseDialogueNodeUserResponseRequest)value, dest); return;
            case 17: WriteChooseDialogueNodeUserResponseResponse((global::AppProtos.ChooseDialogueNodeUserResponseResponse)value, dest); return;
            case 18: WriteCost((global::AppProtos.Cost)value, dest); return;
            case 19: WriteCostar((global::AppProtos.Costar)value, dest); return;
            case 20: WriteCurrentProject((global::AppProtos.CurrentProject)value, dest); return;
            case 21: WriteDelayedFameAward((global::AppProtos.DelayedFameAward)value, dest); return;
            case 22: WriteDeviceInfo((global::AppProtos.DeviceInfo)value, dest); return;
            // Key 23 handles the Dialogue message itself. Its nested enums RandomTypeEnum,
            // StyleEnum and Type have their own keys, 230 to 232, in the enum block. Writing a
            // Dialogue therefore never passes through those enum cases; a nested value only
            // reaches them when the enum itself is the root object or a length-prefixed item.
            case 23: WriteDialogue((global::AppProtos.Dialogue)value, dest); return;
            case 24: WriteDialogueNode((global::AppProtos.DialogueNode)value, dest); return;
            case 25: WriteDialogueNodeTextPage((global::AppProtos.DialogueNodeTextPage)value, dest); return;
            case 26: WriteDialogueNodeUserResponse((global::AppProtos.DialogueNodeUserResponse)value, dest); return;
            // Key 27 is in the first block, so DisplayType is handled with a plain cast here and
            // in Deserialize, with no null substitution. Its handling follows its position before
            // key 230, whatever its declaration.
            case 27: WriteDisplayType((global::AppProtos.DisplayType)value, dest); return;
            case 28: WriteDisplayedTask((global::AppProtos.DisplayedTask)value, dest); return;
            case 29: WriteEquippedBodyItem((global::AppProtos.EquippedBodyItem)value, dest); return;
            // Key 30. The global:: qualified name makes this resolve to AppProtos.Error even where
            // another type named Error is in scope, so the cast cannot silently bind to a
            // different type.
            case 30: WriteError((global::AppProtos.Error)value, dest); return;
            // Key 31, Event. Like Error, Task and Location, it is written fully qualified, which
            // keeps common type names from resolving to anything other than the AppProtos type.
            case 31: WriteEvent((global::AppProtos.Event)value, dest); return;
            case 32: WriteFameLeaderboardPosition((global::AppProtos.FameLeaderboardPosition)value, dest); return;
            case 33: WriteFilteredWord((global::AppProtos.FilteredWord)value, dest); return;
            case 34: WriteFurnitureItem((global::AppProtos.FurnitureItem)value, dest); return;
            case 35: WriteFurniturePurchaseRequest((global::AppProtos.FurniturePurchaseRequest)value, dest); return;
            case 36: WriteFurniturePurchaseResponse((global::AppProtos.FurniturePurchaseResponse)value, dest); return;
            case 37: WriteFurnitureStateUpdateRequest((global::AppProtos.FurnitureStateUpdateRequest)value, dest); return;
            case 38: WriteFurnitureStateUpdateResponse((global::AppProtos.FurnitureStateUpdateResponse)value, dest); return;
            case 39: WriteGameConstants((global::AppProtos.GameConstants)value, dest); return;
            // Key 40, Gender, is the example traced in BuildKnownTypeKeys: GetKeyImpl returns 40,
            // and this case calls WriteGender. Like every case below 230, it uses a direct cast,
            // so it is dispatched the same way as the other entries in the first block.
            case 40: WriteGender((global::AppProtos.Gender)value, dest); return;
            // Keys 41 to 62 are the large list-style response types. Their enum types named Status
            // appear again in the enum block, from key 235 on, in the same order as these
            // containing types.
            case 41: WriteGetAllAssetsResponse((global::AppProtos.GetAllAssetsResponse)value, dest); return;
            case 42: WriteGetAllDialoguesResponse((global::AppProtos.GetAllDialoguesResponse)value, dest); return;
            case 43: WriteGetAllFurnitureItemsReply((global::AppProtos.GetAllFurnitureItemsReply)value, dest); return;
            case 44: WriteGetAllInspirationTypesReply((global::AppProtos.GetAllInspirationTypesReply)value, dest); return;
            case 45: WriteGetAllItemCategoriesReply((global::AppProtos.GetAllItemCategoriesReply)value, dest); return;
            case 46: WriteGetAllLocationsReply((global::AppProtos.GetAllLocationsReply)value, dest); return;
            case 47: WriteGetAllNewsOutletsResponse((global::AppProtos.GetAllNewsOutletsResponse)value, dest); return;
            case 48: WriteGetAllNpcsResponse((global::AppProtos.GetAllNpcsResponse)value, dest); return;
            case 49: WriteGetAllProjectRolesResponse((global::AppProtos.GetAllProjectRolesResponse)value, dest); return;
            case 50: WriteGetAllProjectsResponse((global::AppProtos.GetAllProjectsResponse)value, dest); return;
            case 51: WriteGetAllQuestRolesResponse((global::AppProtos.GetAllQuestRolesResponse)value, dest); return;
            case 52: WriteGetAllQuestsResponse((global::AppProtos.GetAllQuestsResponse)value, dest); return;
            case 53: WriteGetAllSkillsResponse((global::AppProtos.GetAllSkillsResponse)value, dest); return;
            case 54: WriteGetAllSongTitleBlacklistsReply((global::AppProtos.GetAllSongTitleBlacklistsReply)value, dest); return;
            case 55: WriteGetAllSongTitleInspirationsReply((global::AppProtos.GetAllSongTitleInspirationsReply)value, dest); return;
            case 56: WriteGetAllSongTitleWordsReply((global::AppProtos.GetAllSongTitleWordsReply)value, dest); return;
            case 57: WriteGetAllTasksResponse((global::AppProtos.GetAllTasksResponse)value, dest); return;
            case 58: WriteGetAllTutorialArrowsResponse((global::AppProtos.GetAllTutorialArrowsResponse)value, dest); return;
            case 59: WriteGetAllTutorialPromptsResponse((global::AppProtos.GetAllTutorialPromptsResponse)value, dest); return;
            case 60: WriteGetAllUnlockTypesReply((global::AppProtos.GetAllUnlockTypesReply)value, dest); return;
            case 61: WriteGetBodyItemsInCategoryResponse((global::AppProtos.GetBodyItemsInCategoryResponse)value, dest); return;
            case 62: WriteGetFameLeaderboardResponse((global::AppProtos.GetFameLeaderboardResponse)value, dest); return;
            case 63: WriteGetItemsInCategoryRequest((global::AppProtos.GetItemsInCategoryRequest)value, dest); return;
            case 64: WriteGetOfferWallPaymentsResponse((global::AppProtos.GetOfferWallPaymentsResponse)value, dest); return;
            case 65: WriteGetRandomQuestsResponse((global::AppProtos.GetRandomQuestsResponse)value, dest); return;
            case 66: WriteGetSocialDataResponse((global::AppProtos.GetSocialDataResponse)value, dest); return;
            case 67: WriteGetSongLeaderboardResponse((global::AppProtos.GetSongLeaderboardResponse)value, dest); return;
            case 68: WriteGetSongTitlesRequest((global::AppProtos.GetSongTitlesRequest)value, dest); return;
            case 69: WriteGetSongTitlesResponse((global::AppProtos.GetSongTitlesResponse)value, dest); return;
            case 70: WriteGetUserSongsResponse((global::AppProtos.GetUserSongsResponse)value, dest); return;
            case 71: WriteGetVideoPayoutRequest((global::AppProtos.GetVideoPayoutRequest)value, dest); return;
            case 72: WriteGetVideoPayoutResponse((global::AppProtos.GetVideoPayoutResponse)value, dest); return;
            // Key 73, Goal. Its nested enum Goal.Type has its own key, 265. Dispatch of the
            // message never routes through that key.
            case 73: WriteGoal((global::AppProtos.Goal)value, dest); return;
            case 74: WriteHintText((global::AppProtos.HintText)value, dest); return;
            case 75: WriteInGameIdsFromSocialNetworkFriendsRequest((global::AppProtos.InGameIdsFromSocialNetworkFriendsRequest)value, dest); return;
            case 76: WriteInitRequest((global::AppProtos.InitRequest)value, dest); return;
            case 77: WriteInitResponse((global::AppProtos.InitResponse)value, dest); return;
            case 78: WriteInspirationTopic((global::AppProtos.InspirationTopic)value, dest); return;
            // Key 79, InspirationType, is a different type from InspirationTypeEnum at key 267.
            // The two are told apart only by their full names in knownTypes and by the cast in
            // each case.
            case 79: WriteInspirationType((global::AppProtos.InspirationType)value, dest); return;
            case 80: WriteInventoryCategory((global::AppProtos.InventoryCategory)value, dest); return;
            case 81: WriteItemAwarded((global::AppProtos.ItemAwarded)value, dest); return;
            case 82: WriteItemCategory((global::AppProtos.ItemCategory)value, dest); return;
            case 83: WriteItemPurchaseRequest((global::AppProtos.ItemPurchaseRequest)value, dest); return;
            case 84: WriteItemPurchaseResponse((global::AppProtos.ItemPurchaseResponse)value, dest); return;
            case 85: WriteItemQuantity((global::AppProtos.ItemQuantity)value, dest); return;
            case 86: WriteItemStateUpdateData((global::AppProtos.ItemStateUpdateData)value, dest); return;
            case 87: WriteLeaderboardLeague((global::AppProtos.LeaderboardLeague)value, dest); return;
            case 88: WriteLeagueAward((global::AppProtos.LeagueAward)value, dest); return;
            case 89: WriteLevelAward((global::AppProtos.LevelAward)value, dest); return;
            case 90: WriteLocation((global::AppProtos.Location)value, dest); return;
            case 91: WriteLogInterstitialRequest((global::AppProtos.LogInterstitialRequest)value, dest); return;
            case 92: WriteManageBodyItemRequest((global::AppProtos.ManageBodyItemRequest)value, dest); return;
            case 93: WriteManageBodyItemResponse((global::AppProtos.ManageBodyItemResponse)value, dest); return;
            case 94: WriteManageDialogueRequest((global::AppProtos.ManageDialogueRequest)value, dest); return;
            case 95: WriteManageDialogueResponse((global::AppProtos.ManageDialogueResponse)value, dest); return;
            case 96: WriteManageFurnitureItemRequest((global::AppProtos.ManageFurnitureItemRequest)value, dest); return;
            case 97: WriteManageLocationRequest((global::AppProtos.ManageLocationRequest)value, dest); return;
            case 98: WriteManageNpcRequest((global::AppProtos.ManageNpcRequest)value, dest); return;
            case 99: WriteManageNpcResponse((global::AppProtos.ManageNpcResponse)value, dest); return;
            case 100: WriteManageQuestRequest((global::AppProtos.ManageQuestRequest)value, dest); return;
            case 101: WriteManageQuestResponse((global::AppProtos.ManageQuestResponse)value, dest); return;
            case 102: WriteManageSongTitleBlacklistRequest((global::AppProtos.ManageSongTitleBlacklistRequest)value, dest); return;
            case 103: WriteManageSongTitleInspirationRequest((global::AppProtos.ManageSongTitleInspirationRequest)value, dest); return;
            case 104: WriteManageSongTitleWordRequest((global::AppProtos.ManageSongTitleWordRequest)value, dest); return;
            case 105: WriteManageTutorialArrowRequest((global::AppProtos.ManageTutorialArrowRequest)value, dest); return;
            case 106: WriteManageTutorialArrowResponse((global::AppProtos.ManageTutorialArrowResponse)value, dest); return;
            case 107: WriteManageTutorialPromptRequest((global::AppProtos.ManageTutorialPromptRequest)value, dest); return;
            case 108: WriteManageTutorialPromptResponse((global::AppProtos.ManageTutorialPromptResponse)value, dest); return;
            case 109: WriteNewsOutlet((global::AppProtos.NewsOutlet)value, dest); return;
            case 110: WriteNewsOutletMessage((global::AppProtos.NewsOutletMessage)value, dest); return;
            case 111: WriteNewsfeed((global::AppProtos.Newsfeed)value, dest); return;
            case 112: WriteNewsfeedClaimRequest((global::AppProtos.NewsfeedClaimRequest)value, dest); return;
            case 113: WriteNewsfeedClaimResponse((global::AppProtos.NewsfeedClaimResponse)value, dest); return;
            // Key 114, Npc. Keys 98 and 99 (ManageNpcRequest and ManageNpcResponse) and 132
            // (ProjectNpc) are separate entries with their own writers. A type's key is only its
            // position in the table and says nothing about how the types are related.
            case 114: WriteNpc((global::AppProtos.Npc)value, dest); return;
            case 115: WriteNpcSkillBalance((global::AppProtos.NpcSkillBalance)value, dest); return;
            case 116: WriteOrderPackage((global::AppProtos.OrderPackage)value, dest); return;
            case 117: WriteOrderPackageContent((global::AppProtos.OrderPackageContent)value, dest); return;
            case 118: WriteOutcome((global::AppProtos.Outcome)value, dest); return;
            case 119: WriteOwnableProperty((global::AppProtos.OwnableProperty)value, dest); return;
            case 120: WritePayloadSecurity((global::AppProtos.PayloadSecurity)value, dest); return;
            case 121: WritePlaceContactRequest((global::AppProtos.PlaceContactRequest)value, dest); return;
            case 122: WritePlaceContactResponse((global::AppProtos.PlaceContactResponse)value, dest); return;
            case 123: WritePlayerLevel((global::AppProtos.PlayerLevel)value, dest); return;
            case 124: WriteProgressTutorialRequest((global::AppProtos.ProgressTutorialRequest)value, dest); return;
            case 125: WriteProgressTutorialResponse((global::AppProtos.ProgressTutorialResponse)value, dest); return;
            // Key 126, Project. The Project-prefixed request and response types follow at 127 to
            // 142 because knownTypes is in name order in this region. Adding a type in this range
            // would shift every later key by one.
            case 126: WriteProject((global::AppProtos.Project)value, dest); return;
            case 127: WriteProjectAuditionChat((global::AppProtos.ProjectAuditionChat)value, dest); return;
            case 128: WriteProjectCompleteRequest((global::AppProtos.ProjectCompleteRequest)value, dest); return;
            case 129: WriteProjectCompleteResponse((global::AppProtos.ProjectCompleteResponse)value, dest); return;
            case 130: WriteProjectExtendTimeRequest((global::AppProtos.ProjectExtendTimeRequest)value, dest); return;
            case 131: WriteProjectExtendTimeResponse((global::AppProtos.ProjectExtendTimeResponse)value, dest); return;
            case 132: WriteProjectNpc((global::AppProtos.ProjectNpc)value, dest); return;
            case 133: WriteProjectRoleReward((global::AppProtos.ProjectRoleReward)value, dest); return;
            case 134: WriteProjectRoles((global::AppProtos.ProjectRoles)value, dest); return;
            case 135: WriteProjectSelectSongForVideoRequest((global::AppProtos.ProjectSelectSongForVideoRequest)value, dest); return;
            case 136: WriteProjectSelectSongForVideoResponse((global::AppProtos.ProjectSelectSongForVideoResponse)value, dest); return;
            case 137: WriteProjectSelectSongTitleRequest((global::AppProtos.ProjectSelectSongTitleRequest)value, dest); return;
            case 138: WriteProjectSelectSongTitleResponse((global::AppProtos.ProjectSelectSongTitleResponse)value, dest); return;
            case 139: WriteProjectSelectThemeRequest((global::AppProtos.ProjectSelectThemeRequest)value, dest); return;
            case 140: WriteProjectSelectThemeResponse((global::AppProtos.ProjectSelectThemeResponse)value, dest); return;
            case 141: WriteProjectWorkingRequest((global::AppProtos.ProjectWorkingRequest)value, dest); return;
            case 142: WriteProjectWorkingResponse((global::AppProtos.ProjectWorkingResponse)value, dest); return;
            case 143: WritePublicUserInfoRequest((global::AppProtos.PublicUserInfoRequest)value, dest); return;
            case 144: WritePublicUserInfoResponse((global::AppProtos.PublicUserInfoResponse)value, dest); return;
            // Key 145, Quest, followed by its request, response, line and role types up to 153.
            case 145: WriteQuest((global::AppProtos.Quest)value, dest); return;
            case 146: WriteQuestCompleteRequest((global::AppProtos.QuestCompleteRequest)value, dest); return;
            case 147: WriteQuestCompleteResponse((global::AppProtos.QuestCompleteResponse)value, dest); return;
            case 148: WriteQuestGoalClaimRequest((global::AppProtos.QuestGoalClaimRequest)value, dest); return;
            case 149: WriteQuestGoalClaimResponse((global::AppProtos.QuestGoalClaimResponse)value, dest); return;
            case 150: WriteQuestLine((global::AppProtos.QuestLine)value, dest); return;
            case 151: WriteQuestRole((global::AppProtos.QuestRole)value, dest); return;
            case 152: WriteQuestSkipWaitRequest((global::AppProtos.QuestSkipWaitRequest)value, dest); return;
            case 153: WriteQuestSkipWaitResponse((global::AppProtos.QuestSkipWaitResponse)value, dest); return;
            case 154: WriteRandomNpc((global::AppProtos.RandomNpc)value, dest); return;
            case 155: WriteRandomRewardContent((global::AppProtos.RandomRewardContent)value, dest); return;
            case 156: WriteRefItem((global::AppProtos.RefItem)value, dest); return;
            case 157: WriteReportPlayerRequest((global::AppProtos.ReportPlayerRequest)value, dest); return;
            case 158: WriteReportPlayerResponse((global::AppProtos.ReportPlayerResponse)value, dest); return;
            // Key 159, Reward. Keys 155 (RandomRewardContent) and 133 (ProjectRoleReward) have
            // their own writers.
            case 159: WriteReward((global::AppProtos.Reward)value, dest); return;
            case 160: WriteSceneVariable((global::AppProtos.SceneVariable)value, dest); return;
            case 161: WriteSecuredNoParameterRequest((global::AppProtos.SecuredNoParameterRequest)value, dest); return;
            case 162: WriteSecuredNoParameterResponse((global::AppProtos.SecuredNoParameterResponse)value, dest); return;
            case 163: WriteSelectableItem((global::AppProtos.SelectableItem)value, dest); return;
            case 164: WriteServiceCallResponse((global::AppProtos.ServiceCallResponse)value, dest); return;
            case 165: WriteSinglePlaceableItemSet((global::AppProtos.SinglePlaceableItemSet)value, dest); return;
            case 166: WriteSkill((global::AppProtos.Skill)value, dest); return;
            case 167: WriteSkillAward((global::AppProtos.SkillAward)value, dest); return;
            case 168: WriteSkillLevel((global::AppProtos.SkillLevel)value, dest); return;
            // Keys 169 to 171, SlotColor, SlotName and SlotNameToColor, are in the first block, so
            // like Gender and DisplayType they get the plain cast here and in Deserialize.
            case 169: WriteSlotColor((global::AppProtos.SlotColor)value, dest); return;
            case 170: WriteSlotName((global::AppProtos.SlotName)value, dest); return;
            case 171: WriteSlotNameToColor((global::AppProtos.SlotNameToColor)value, dest); return;
            case 172: WriteSocialNetworkLinkedPlayer((global::AppProtos.SocialNetworkLinkedPlayer)value, dest); return;
            case 173: WriteSongLeaderboardPosition((global::AppProtos.SongLeaderboardPosition)value, dest); return;
            case 174: WriteSongTitle((global::AppProtos.SongTitle)value, dest); return;
            case 175: WriteSongTitleInspiration((global::AppProtos.SongTitleInspiration)value, dest); return;
            case 176: WriteSongTitleWord((global::AppProtos.SongTitleWord)value, dest); return;
            case 177: WriteSongTitleWordServiceCallResponse((global::AppProtos.SongTitleWordServiceCallResponse)value, dest); return;
            case 178: WriteSound((global::AppProtos.Sound)value, dest); return;
            case 179: WriteStringChange((global::AppProtos.StringChange)value, dest); return;
            case 180: WriteSupportedLanguage((global::AppProtos.SupportedLanguage)value, dest); return;
            // Key 181. global::AppProtos.Task is spelled out in full, so the cast refers to this
            // namespace's Task and not to a same-named type brought in by a using directive
            // elsewhere.
            case 181: WriteTask((global::AppProtos.Task)value, dest); return;
            case 182: WriteTaskCategory((global::AppProtos.TaskCategory)value, dest); return;
            case 183: WriteTaskClickBatchRequest((global::AppProtos.TaskClickBatchRequest)value, dest); return;
            case 184: WriteTaskClickBatchResponse((global::AppProtos.TaskClickBatchResponse)value, dest); return;
            case 185: WriteTaskCompleteAward((global::AppProtos.TaskCompleteAward)value, dest); return;
            case 186: WriteTaskGroup((global::AppProtos.TaskGroup)value, dest); return;
            case 187: WriteTasksShowRequest((global::AppProtos.TasksShowRequest)value, dest); return;
            case 188: WriteTasksShowResponse((global::AppProtos.TasksShowResponse)value, dest); return;
            case 189: WriteTexture((global::AppProtos.Texture)value, dest); return;
            case 190: WriteTextureBundle((global::AppProtos.TextureBundle)value, dest); return;
            case 191: WriteTutorialArrow((global::AppProtos.TutorialArrow)value, dest); return;
            case 192: WriteTutorialPrompt((global::AppProtos.TutorialPrompt)value, dest); return;
            case 193: WriteUnfriendRequest((global::AppProtos.UnfriendRequest)value, dest); return;
            case 194: WriteUnfriendResponse((global::AppProtos.UnfriendResponse)value, dest); return;
            case 195: WriteUnlockType((global::AppProtos.UnlockType)value, dest); return;
            case 196: WriteUpdateProjectRequest((global::AppProtos.UpdateProjectRequest)value, dest); return;
            case 197: WriteUpdateProjectResponse((global::AppProtos.UpdateProjectResponse)value, dest); return;
            case 198: WriteUpdateProjectRoleRequest((global::AppProtos.UpdateProjectRoleRequest)value, dest); return;
            case 199: WriteUpdateProjectRoleResponse((global::AppProtos.UpdateProjectRoleResponse)value, dest); return;
            case 200: WriteUpdateSocialNetworkOauthRequest((global::AppProtos.UpdateSocialNetworkOauthRequest)value, dest); return;
            case 201: WriteUpdateSocialNetworkResponse((global::AppProtos.UpdateSocialNetworkResponse)value, dest); return;
            case 202: WriteUpdateTaskRequest((global::AppProtos.UpdateTaskRequest)value, dest); return;
            case 203: WriteUpdateTaskResponse((global::AppProtos.UpdateTaskResponse)value, dest); return;
            case 204: WriteUpdateTutorialProgressRequest((global::AppProtos.UpdateTutorialProgressRequest)value, dest); return;
            case 205: WriteUpdateTutorialProgressResponse((global::AppProtos.UpdateTutorialProgressResponse)value, dest); return;
            // Key 206, User. The User-prefixed types that follow, up to UserVariable at 223, each
            // have their own key and writer. A User object is written whole by WriteUser and does
            // not pass through those cases.
            case 206: WriteUser((global::AppProtos.User)value, dest); return;
            case 207: WriteUserEnergyUpdateRequest((global::AppProtos.UserEnergyUpdateRequest)value, dest); return;
            case 208: WriteUserEnergyUpdateResponse((global::AppProtos.UserEnergyUpdateResponse)value, dest); return;
            case 209: WriteUserGoal((global::AppProtos.UserGoal)value, dest); return;
            case 210: WriteUserIdentityUpdateRequest((global::AppProtos.UserIdentityUpdateRequest)value, dest); return;
            case 211: WriteUserIdentityUpdateResponse((global::AppProtos.UserIdentityUpdateResponse)value, dest); return;
            case 212: WriteUserInspiration((global::AppProtos.UserInspiration)value, dest); return;
            case 213: WriteUserLoginRequest((global::AppProtos.UserLoginRequest)value, dest); return;
            case 214: WriteUserLoginResponse((global::AppProtos.UserLoginResponse)value, dest); return;
            case 215: WriteUserNewsfeedData((global::AppProtos.UserNewsfeedData)value, dest); return;
            case 216: WriteUserPublicData((global::AppProtos.UserPublicData)value, dest); return;
            case 217: WriteUserQuest((global::AppProtos.UserQuest)value, dest); return;
            case 218: WriteUserRefreshRequest((global::AppProtos.UserRefreshRequest)value, dest); return;
            case 219: WriteUserRefreshResponse((global::AppProtos.UserRefreshResponse)value, dest); return;
            case 220: WriteUserSearchResponse((global::AppProtos.UserSearchResponse)value, dest); return;
            case 221: WriteUserSkill((global::AppProtos.UserSkill)value, dest); return;
            case 222: WriteUserSong((global::AppProtos.UserSong)value, dest); return;
            case 223: WriteUserVariable((global::AppProtos.UserVariable)value, dest); return;
            case 224: WriteVarChange((global::AppProtos.VarChange)value, dest); return;
            case 225: WriteVarRequirements((global::AppProtos.VarRequirements)value, dest); return;
            case 226: WriteVideoPayout((global::AppProtos.VideoPayout)value, dest); return;
            case 227: WriteVisitLocationRequest((global::AppProtos.VisitLocationRequest)value, dest); return;
            case 228: WriteVisitLocationResponse((global::AppProtos.VisitLocationResponse)value, dest); return;
            // Key 229, WorkingScene, is the last case of the first block. Keys 230 and above are
            // enums, which is why the casts from here on unbox value types.
            case 229: WriteWorkingScene((global::AppProtos.WorkingScene)value, dest); return;
            // The enum block starts at key 230. Each case unboxes the object to the enum type
            // listed at that index, so the boxed value must carry exactly that enum type.
            case 230: WriteRandomTypeEnum((global::AppProtos.Dialogue.RandomTypeEnum)value, dest); return;
            case 231: WriteStyleEnum((global::AppProtos.Dialogue.StyleEnum)value, dest); return;
            // Several enums share the simple name Type: Dialogue.Type here, and
            // GetVideoPayoutRequest.Type, Goal.Type, OrderPackageContent.Type and VideoPayout.Type
            // at keys 263, 265, 287 and 316. The calls all use the name WriteType, and the
            // compiler picks the overload from the static type of the cast. Dropping or changing
            // the cast would either fail to compile or pick the wrong overload.
            case 232: WriteType((global::AppProtos.Dialogue.Type)value, dest); return;
            // First of the many WriteStatus calls. Each Status enum is nested in a different
            // response type, and the cast is what selects the matching WriteStatus overload. Key
            // 233 therefore reaches the FurniturePurchaseResponse.Status overload and key 234 the
            // FurnitureStateUpdateResponse.Status one, although the method name is the same.
            case 233: WriteStatus((global::AppProtos.FurniturePurchaseResponse.Status)value, dest); return;
            case 234: WriteStatus((global::AppProtos.FurnitureStateUpdateResponse.Status)value, dest); return;
            // Keys 235 to 262 follow the containing types of keys 41 to 70 in the first block. The
            // order in knownTypes keeps them together, but each pairing is still made only by the
            // cast in its own case.
            case 235: WriteStatus((global::AppProtos.GetAllAssetsResponse.Status)value, dest); return;
            case 236: WriteStatus((global::AppProtos.GetAllDialoguesResponse.Status)value, dest); return;
            case 237: WriteStatus((global::AppProtos.GetAllFurnitureItemsReply.Status)value, dest); return;
            case 238: WriteStatus((global::AppProtos.GetAllInspirationTypesReply.Status)value, dest); return;
            case 239: WriteStatus((global::AppProtos.GetAllItemCategoriesReply.Status)value, dest); return;
            case 240: WriteStatus((global::AppProtos.GetAllLocationsReply.Status)value, dest); return;
            case 241: WriteStatus((global::AppProtos.GetAllNewsOutletsResponse.Status)value, dest); return;
            case 242: WriteStatus((global::AppProtos.GetAllNpcsResponse.Status)value, dest); return;
            case 243: WriteStatus((global::AppProtos.GetAllProjectRolesResponse.Status)value, dest); return;
            case 244: WriteStatus((global::AppProtos.GetAllProjectsResponse.Status)value, dest); return;
            case 245: WriteStatus((global::AppProtos.GetAllQuestRolesResponse.Status)value, dest); return;
            case 246: WriteStatus((global::AppProtos.GetAllQuestsResponse.Status)value, dest); return;
            case 247: WriteStatus((global::AppProtos.GetAllSkillsResponse.Status)value, dest); return;
            case 248: WriteStatus((global::AppProtos.GetAllSongTitleBlacklistsReply.Status)value, dest); return;
            case 249: WriteStatus((global::AppProtos.GetAllSongTitleInspirationsReply.Status)value, dest); return;
            case 250: WriteStatus((global::AppProtos.GetAllSongTitleWordsReply.Status)value, dest); return;
            case 251: WriteStatus((global::AppProtos.GetAllTasksResponse.Status)value, dest); return;
            case 252: WriteStatus((global::AppProtos.GetAllTutorialArrowsResponse.Status)value, dest); return;
            case 253: WriteStatus((global::AppProtos.GetAllTutorialPromptsResponse.Status)value, dest); return;
            case 254: WriteStatus((global::AppProtos.GetAllUnlockTypesReply.Status)value, dest); return;
            case 255: WriteStatus((global::AppProtos.GetBodyItemsInCategoryResponse.Status)value, dest); return;
            case 256: WriteStatus((global::AppProtos.GetFameLeaderboardResponse.Status)value, dest); return;
            case 257: WriteStatus((global::AppProtos.GetOfferWallPaymentsResponse.Status)value, dest); return;
            case 258: WriteStatus((global::AppProtos.GetRandomQuestsResponse.Status)value, dest); return;
            case 259: WriteStatus((global::AppProtos.GetSocialDataResponse.Status)value, dest); return;
            case 260: WriteStatus((global::AppProtos.GetSongLeaderboardResponse.Status)value, dest); return;
            case 261: WriteStatus((global::AppProtos.GetSongTitlesResponse.Status)value, dest); return;
            case 262: WriteStatus((global::AppProtos.GetUserSongsResponse.Status)value, dest); return;
            // Key 263 is an enum nested in a request type, GetVideoPayoutRequest. It uses the
            // WriteType overload for that nested type, not the Status overloads used by the
            // response enums around it.
            case 263: WriteType((global::AppProtos.GetVideoPayoutRequest.Type)value, dest); return;
            case 264: WriteStatus((global::AppProtos.GetVideoPayoutResponse.Status)value, dest); return;
            // Key 265, Goal.Type, sits between the GetVideoPayoutResponse and InitResponse status
            // enums. That matches its place in knownTypes, where the enum block is in order of the
            // containing type's name.
            case 265: WriteType((global::AppProtos.Goal.Type)value, dest); return;
            case 266: WriteStatus((global::AppProtos.InitResponse.Status)value, dest); return;
            // Key 267 is a top-level enum, not nested in any message. It has its own
            // WriteInspirationTypeEnum method rather than sharing an overloaded name.
            case 267: WriteInspirationTypeEnum((global::AppProtos.InspirationTypeEnum)value, dest); return;
            case 268: WriteStatus((global::AppProtos.ItemPurchaseResponse.Status)value, dest); return;
            // Key 269. ItemStateUpdateData.State is the only enum here dispatched through a method
            // named WriteState.
            case 269: WriteState((global::AppProtos.ItemStateUpdateData.State)value, dest); return;
            // First of the WriteOperation calls, used for the Operation enums nested in the Manage
            // and Update request types and in VarChange. As with Status and Type, the cast's
            // static type picks which overload runs.
            case 270: WriteOperation((global::AppProtos.ManageBodyItemRequest.Operation)value, dest); return;
            case 271: WriteStatus((global::AppProtos.ManageBodyItemResponse.Status)value, dest); return;
            case 272: WriteOperation((global::AppProtos.ManageDialogueRequest.Operation)value, dest); return;
            case 273: WriteStatus((global::AppProtos.ManageDialogueResponse.Status)value, dest); return;
            case 274: WriteOperation((global::AppProtos.ManageFurnitureItemRequest.Operation)value, dest); return;
            case 275: WriteOperation((global::AppProtos.ManageLocationRequest.Operation)value, dest); return;
            case 276: WriteOperation((global::AppProtos.ManageNpcRequest.Operation)value, dest); return;
            case 277: WriteStatus((global::AppProtos.ManageNpcResponse.Status)value, dest); return;
            case 278: WriteOperation((global::AppProtos.ManageQuestRequest.Operation)value, dest); return;
            case 279: WriteStatus((global::AppProtos.ManageQuestResponse.Status)value, dest); return;
            case 280: WriteOperation((global::AppProtos.ManageSongTitleBlacklistRequest.Operation)value, dest); return;
            case 281: WriteOperation((global::AppProtos.ManageSongTitleInspirationRequest.Operation)value, dest); return;
            case 282: WriteOperation((global::AppProtos.ManageSongTitleWordRequest.Operation)value, dest); return;
            case 283: WriteOperation((global::AppProtos.ManageTutorialArrowRequest.Operation)value, dest); return;
            case 284: WriteStatus((global::AppProtos.ManageTutorialArrowResponse.Status)value, dest); return;
            case 285: WriteOperation((global::AppProtos.ManageTutorialPromptRequest.Operation)value, dest); return;
            case 286: WriteStatus((global::AppProtos.ManageTutorialPromptResponse.Status)value, dest); return;
            // Key 287. OrderPackageContent.Type is one more enum named Type; the cast to it routes
            // this case to its own WriteType overload.
            case 287: WriteType((global::AppProtos.OrderPackageContent.Type)value, dest); return;
            case 288: WriteStatus((global::AppProtos.PlaceContactResponse.Status)value, dest); return;
            case 289: WriteStatus((global::AppProtos.ProgressTutorialResponse.Status)value, dest); return;
            case 290: WriteStatus((global::AppProtos.ProjectSelectSongForVideoResponse.Status)value, dest); return;
            case 291: WriteStatus((global::AppProtos.ProjectSelectSongTitleResponse.Status)value, dest); return;
            case 292: WriteStatus((global::AppProtos.ProjectSelectThemeResponse.Status)value, dest); return;
            case 293: WriteStatus((global::AppProtos.ProjectWorkingResponse.Status)value, dest); return;
            case 294: WriteStatus((global::AppProtos.PublicUserInfoResponse.Status)value, dest); return;
            // Key 295 is the other top-level enum besides InspirationTypeEnum, and it is likewise
            // written through a method named after the enum itself.
            case 295: WritePurchaseScoreTierEnum((global::AppProtos.PurchaseScoreTierEnum)value, dest); return;
            case 296: WriteStatus((global::AppProtos.QuestCompleteResponse.Status)value, dest); return;
            case 297: WriteStatus((global::AppProtos.QuestGoalClaimResponse.Status)value, dest); return;
            case 298: WriteStatus((global::AppProtos.QuestSkipWaitResponse.Status)value, dest); return;
            case 299: WriteStatus((global::AppProtos.ReportPlayerResponse.Status)value, dest); return;
            case 300: WriteStatus((global::AppProtos.SongTitleWordServiceCallResponse.Status)value, dest); return;
            case 301: WriteStatus((global::AppProtos.TaskClickBatchResponse.Status)value, dest); return;
            case 302: WriteStatus((global::AppProtos.TasksShowResponse.Status)value, dest); return;
            // Key 303. TutorialArrow.Direction is the only enum dispatched through WriteDirection.
            case 303: WriteDirection((global::AppProtos.TutorialArrow.Direction)value, dest); return;
            case 304: WriteStatus((global::AppProtos.UnfriendResponse.Status)value, dest); return;
            case 305: WriteOperation((global::AppProtos.UpdateProjectRequest.Operation)value, dest); return;
            case 306: WriteStatus((global::AppProtos.UpdateProjectResponse.Status)value, dest); return;
            case 307: WriteOperation((global::AppProtos.UpdateProjectRoleRequest.Operation)value, dest); return;
            case 308: WriteStatus((global::AppProtos.UpdateProjectRoleResponse.Status)value, dest); return;
            // Key 309. UpdateSocialNetworkOauthRequest.UserSyncType has its own WriteUserSyncType
            // method.
            case 309: WriteUserSyncType((global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType)value, dest); return;
            case 310: WriteStatus((global::AppProtos.UpdateSocialNetworkResponse.Status)value, dest); return;
            case 311: WriteOperation((global::AppProtos.UpdateTaskRequest.Operation)value, dest); return;
            case 312: WriteStatus((global::AppProtos.UpdateTaskResponse.Status)value, dest); return;
            case 313: WriteStatus((global::AppProtos.UpdateTutorialProgressResponse.Status)value, dest); return;
            case 314: WriteStatus((global::AppProtos.UserIdentityUpdateResponse.Status)value, dest); return;
            // Key 315. VarChange is in the first block at key 224, and its nested Operation enum
            // sits here in the enum block.
            case 315: WriteOperation((global::AppProtos.VarChange.Operation)value, dest); return;
            // Key 316, VideoPayout.Type, is the last case and the last index of knownTypes. Any
            // key above it falls through the switch without writing.
            case 316: WriteType((global::AppProtos.VideoPayout.Type)value, dest); return;
        }
    }

    /// <summary>
    /// The reverse of Serialize. It takes the same key and either an existing instance in value or
    /// null, calls the typed Read method with source, and returns what that method returns, boxed
    /// as object for the enum cases. For keys 0 to 229, the direct cast passes null through
    /// unchanged. For keys 230 to 316, null is replaced before the cast, as those cases show.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // As in Serialize, there is no default branch. A key that matches no case leaves the
        // switch and reaches the return null at the end.
        switch(key)
        {
            // Key 0. The direct cast means a non-null value of any type other than
            // AddFriendRequest throws InvalidCastException here, before ReadAddFriendRequest reads
            // anything from source.
            case 0: return ReadAddFriendRequest((global::AppProtos.AddFriendRequest)value, source);
            case 1: return ReadAddFriendResponse((global::AppProtos.AddFriendResponse)value, source);
            case 2: return ReadAddNpcContactRequest((global::AppProtos.AddNpcContactRequest)value, source);
            case 3: return ReadAddNpcContactResponse((global::AppProtos.AddNpcContactResponse)value, source);
            case 4: return ReadAnalytics((global::AppProtos.Analytics)value, source);
            case 5: return ReadAsset((global::AppProtos.Asset)value, source);
            case 6: return ReadAuditionScene((global::AppProtos.AuditionScene)value, source);
            case 7: return ReadAvatarPurchaseRequest((global::AppProtos.AvatarPurchaseRequest)value, source);
            case 8: return ReadAvatarPurchaseResponse((global::AppProtos.AvatarPurchaseResponse)value, source);
            case 9: return ReadAvatarUpdateRequest((global::AppProtos.AvatarUpdateRequest)value, source);
            case 10: return ReadAvatarUpdateResponse((global::AppProtos.AvatarUpdateResponse)value, source);
            case 11: return ReadBlockUserRequest((global::AppProtos.BlockUserRequest)value, source);
            case 12: return ReadBlockUserResponse((global::AppProtos.BlockUserResponse)value, source);
            case 13: return ReadBodyItem((global::AppProtos.BodyItem)value, source);
            case 14: return ReadBuyOrderPackageRequest((global::AppProtos.BuyOrderPackageRequest)value, source);
            case 15: return ReadBuyOrderPackageResponse((global::AppProtos.BuyOrderPackageResponse)value, source);
            case 16: return ReadChooseDialogueNodeUserResponseRequest((global::AppProtos.ChooseDialogueNodeUserResponseRequest)value, source);
            case 17: return ReadChooseDialogueNodeUserResponseResponse((global::AppProtos.ChooseDialogueNodeUserResponseResponse)value, source);
            case 18: return ReadCost((global::AppProtos.Cost)value, source);
            case 19: return ReadCostar((global::AppProtos.Costar)value, source);
            case 20: return ReadCurrentProject((global::AppProtos.CurrentProject)value, source);
            case 21: return ReadDelayedFameAward((global::AppProtos.DelayedFameAward)value, source);
            case 22: return ReadDeviceInfo((global::AppProtos.DeviceInfo)value, source);
            // Key 23 reads the Dialogue message itself. Its nested enums, keys 230 to 232, are
            // reached here only when the enum is the root or a length-prefixed item.
            case 23: return ReadDialogue((global::AppProtos.Dialogue)value, source);
            case 24: return ReadDialogueNode((global::AppProtos.DialogueNode)value, source);
            case 25: return ReadDialogueNodeTextPage((global::AppProtos.DialogueNodeTextPage)value, source);
            case 26: return ReadDialogueNodeUserResponse((global::AppProtos.DialogueNodeUserResponse)value, source);
            // Key 27, DisplayType. Like Gender at 40 and the Slot types at 169 to 171, it is cast
            // directly with no null check, because it is in the first block.
            case 27: return ReadDisplayType((global::AppProtos.DisplayType)value, source);
            case 28: return ReadDisplayedTask((global::AppProtos.DisplayedTask)value, source);
            case 29: return ReadEquippedBodyItem((global::AppProtos.EquippedBodyItem)value, source);
            case 30: return ReadError((global::AppProtos.Error)value, source);
            case 31: return ReadEvent((global::AppProtos.Event)value, source);
            case 32: return ReadFameLeaderboardPosition((global::AppProtos.FameLeaderboardPosition)value, source);
            case 33: return ReadFilteredWord((global::AppProtos.FilteredWord)value, source);
            case 34: return ReadFurnitureItem((global::AppProtos.FurnitureItem)value, source);
            case 35: return ReadFurniturePurchaseRequest((global::AppProtos.FurniturePurchaseRequest)value, source);
            case 36: return ReadFurniturePurchaseResponse((global::AppProtos.FurniturePurchaseResponse)value, source);
            case 37: return ReadFurnitureStateUpdateRequest((global::AppProtos.FurnitureStateUpdateRequest)value, source);
            case 38: return ReadFurnitureStateUpdateResponse((global::AppProtos.FurnitureStateUpdateResponse)value, source);
            case 39: return ReadGameConstants((global::AppProtos.GameConstants)value, source);
            // Key 40, Gender, mirrors case 40 of Serialize. A value read here comes back through
            // the same key that GetKeyImpl gives typeof(Gender).
            case 40: return ReadGender((global::AppProtos.Gender)value, source);
            case 41: return ReadGetAllAssetsResponse((global::AppProtos.GetAllAssetsResponse)value, source);
            case 42: return ReadGetAllDialoguesResponse((global::AppProtos.GetAllDialoguesResponse)value, source);
            case 43: return ReadGetAllFurnitureItemsReply((global::AppProtos.GetAllFurnitureItemsReply)value, source);
            case 44: return ReadGetAllInspirationTypesReply((global::AppProtos.GetAllInspirationTypesReply)value, source);
            case 45: return ReadGetAllItemCategoriesReply((global::AppProtos.GetAllItemCategoriesReply)value, source);
            case 46: return ReadGetAllLocationsReply((global::AppProtos.GetAllLocationsReply)value, source);
            case 47: return ReadGetAllNewsOutletsResponse((global::AppProtos.GetAllNewsOutletsResponse)value, source);
            case 48: return ReadGetAllNpcsResponse((global::AppProtos.GetAllNpcsResponse)value, source);
            case 49: return ReadGetAllProjectRolesResponse((global::AppProtos.GetAllProjectRolesResponse)value, source);
            case 50: return ReadGetAllProjectsResponse((global::AppProtos.GetAllProjectsResponse)value, source);
            case 51: return ReadGetAllQuestRolesResponse((global::AppProtos.GetAllQuestRolesResponse)value, source);
            case 52: return ReadGetAllQuestsResponse((global::AppProtos.GetAllQuestsResponse)value, source);
            case 53: return ReadGetAllSkillsResponse((global::AppProtos.GetAllSkillsResponse)value, source);
            case 54: return ReadGetAllSongTitleBlacklistsReply((global::AppProtos.GetAllSongTitleBlacklistsReply)value, source);
            case 55: return ReadGetAllSongTitleInspirationsReply((global::AppProtos.GetAllSongTitleInspirationsReply)value, source);
            case 56: return ReadGetAllSongTitleWordsReply((global::AppProtos.GetAllSongTitleWordsReply)value, source);
            case 57: return ReadGetAllTasksResponse((global::AppProtos.GetAllTasksResponse)value, source);
            case 58: return ReadGetAllTutorialArrowsResponse((global::AppProtos.GetAllTutorialArrowsResponse)value, source);
            case 59: return ReadGetAllTutorialPromptsResponse((global::AppProtos.GetAllTutorialPromptsResponse)value, source);
            case 60: return ReadGetAllUnlockTypesReply((global::AppProtos.GetAllUnlockTypesReply)value, source);
            case 61: return ReadGetBodyItemsInCategoryResponse((global::AppProtos.GetBodyItemsInCategoryResponse)value, source);
            case 62: return ReadGetFameLeaderboardResponse((global::AppProtos.GetFameLeaderboardResponse)value, source);
            case 63: return ReadGetItemsInCategoryRequest((global::AppProtos.GetItemsInCategoryRequest)value, source);
            case 64: return ReadGetOfferWallPaymentsResponse((global::AppProtos.GetOfferWallPaymentsResponse)value, source);
            case 65: return ReadGetRandomQuestsResponse((global::AppProtos.GetRandomQuestsResponse)value, source);
            case 66: return ReadGetSocialDataResponse((global::AppProtos.GetSocialDataResponse)value, source);
            case 67: return ReadGetSongLeaderboardResponse((global::AppProtos.GetSongLeaderboardResponse)value, source);
            case 68: return ReadGetSongTitlesRequest((global::AppProtos.GetSongTitlesRequest)value, source);
            case 69: return ReadGetSongTitlesResponse((global::AppProtos.GetSongTitlesResponse)value, source);
            case 70: return ReadGetUserSongsResponse((global::AppProtos.GetUserSongsResponse)value, source);
            case 71: return ReadGetVideoPayoutRequest((global::AppProtos.GetVideoPayoutRequest)value, source);
            case 72: return ReadGetVideoPayoutResponse((global::AppProtos.GetVideoPayoutResponse)value, source);
            case 73: return ReadGoal((global::AppProtos.Goal)value, source);
            case 74: return ReadHintText((global::AppProtos.HintText)value, source);
            case 75: return ReadInGameIdsFromSocialNetworkFriendsRequest((global::AppProtos.InGameIdsFromSocialNetworkFriendsRequest)value, source);
            case 76: return ReadInitRequest((global::AppProtos.InitRequest)value, source);
            case 77: return ReadInitResponse((global::AppProtos.InitResponse)value, source);
            case 78: return ReadInspirationTopic((global::AppProtos.InspirationTopic)value, source);
            case 79: return ReadInspirationType((global::AppProtos.InspirationType)value, source);
            case 80: return ReadInventoryCategory((global::AppProtos.InventoryCategory)value, source);
            // Key 81, ItemAwarded. Each key in this block returns the result of its Read method
            // unchanged, so whatever instance ReadItemAwarded returns is what the caller receives.
            case 81: return ReadItemAwarded((global::AppProtos.ItemAwarded)value, source);
            case 82: return ReadItemCategory((global::AppProtos.ItemCategory)value, source);
            case 83: return ReadItemPurchaseRequest((global::AppProtos.ItemPurchaseRequest)value, source);
            case 84: return ReadItemPurchaseResponse((global::AppProtos.ItemPurchaseResponse)value, source);
            case 85: return ReadItemQuantity((global::AppProtos.ItemQuantity)value, source);
            case 86: return ReadItemStateUpdateData((global::AppProtos.ItemStateUpdateData)value, source);
            case 87: return ReadLeaderboardLeague((global::AppProtos.LeaderboardLeague)value, source);
            case 88: return ReadLeagueAward((global::AppProtos.LeagueAward)value, source);
            case 89: return ReadLevelAward((global::AppProtos.LevelAward)value, source);
            case 90: return ReadLocation((global::AppProtos.Location)value, source);
            case 91: return ReadLogInterstitialRequest((global::AppProtos.LogInterstitialRequest)value, source);
            case 92: return ReadManageBodyItemRequest((global::AppProtos.ManageBodyItemRequest)value, source);
            case 93: return ReadManageBodyItemResponse((global::AppProtos.ManageBodyItemResponse)value, source);
            case 94: return ReadManageDialogueRequest((global::AppProtos.ManageDialogueRequest)value, source);
            case 95: return ReadManageDialogueResponse((global::AppProtos.ManageDialogueResponse)value, source);
            case 96: return ReadManageFurnitureItemRequest((global::AppProtos.ManageFurnitureItemRequest)value, source);
            case 97: return ReadManageLocationRequest((global::AppProtos.ManageLocationRequest)value, source);
            case 98: return ReadManageNpcRequest((global::AppProtos.ManageNpcRequest)value, source);
            case 99: return ReadManageNpcResponse((global::AppProtos.ManageNpcResponse)value, source);
            case 100: return ReadManageQuestRequest((global::AppProtos.ManageQuestRequest)value, source);
            case 101: return ReadManageQuestResponse((global::AppProtos.ManageQuestResponse)value, source);
            case 102: return ReadManageSongTitleBlacklistRequest((global::AppProtos.ManageSongTitleBlacklistRequest)value, source);
            case 103: return ReadManageSongTitleInspirationRequest((global::AppProtos.ManageSongTitleInspirationRequest)value, source);
            case 104: return ReadManageSongTitleWordRequest((global::AppProtos.ManageSongTitleWordRequest)value, source);
            case 105: return ReadManageTutorialArrowRequest((global::AppProtos.ManageTutorialArrowRequest)value, source);
            case 106: return ReadManageTutorialArrowResponse((global::AppProtos.ManageTutorialArrowResponse)value, source);
            case 107: return ReadManageTutorialPromptRequest((global::AppProtos.ManageTutorialPromptRequest)value, source);
            case 108: return ReadManageTutorialPromptResponse((global::AppProtos.ManageTutorialPromptResponse)value, source);
            case 109: return ReadNewsOutlet((global::AppProtos.NewsOutlet)value, source);
            case 110: return ReadNewsOutletMessage((global::AppProtos.NewsOutletMessage)value, source);
            case 111: return ReadNewsfeed((global::AppProtos.Newsfeed)value, source);
            case 112: return ReadNewsfeedClaimRequest((global::AppProtos.NewsfeedClaimRequest)value, source);
            case 113: return ReadNewsfeedClaimResponse((global::AppProtos.NewsfeedClaimResponse)value, source);
            case 114: return ReadNpc((global::AppProtos.Npc)value, source);
            case 115: return ReadNpcSkillBalance((global::AppProtos.NpcSkillBalance)value, source);
            case 116: return ReadOrderPackage((global::AppProtos.OrderPackage)value, source);
            case 117: return ReadOrderPackageContent((global::AppProtos.OrderPackageContent)value, source);
            case 118: return ReadOutcome((global::AppProtos.Outcome)value, source);
            case 119: return ReadOwnableProperty((global::AppProtos.OwnableProperty)value, source);
            case 120: return ReadPayloadSecurity((global::AppProtos.PayloadSecurity)value, source);
            case 121: return ReadPlaceContactRequest((global::AppProtos.PlaceContactRequest)value, source);
            case 122: return ReadPlaceContactResponse((global::AppProtos.PlaceContactResponse)value, source);
            case 123: return ReadPlayerLevel((global::AppProtos.PlayerLevel)value, source);
            case 124: return ReadProgressTutorialRequest((global::AppProtos.ProgressTutorialRequest)value, source);
            case 125: return ReadProgressTutorialResponse((global::AppProtos.ProgressTutorialResponse)value, source);
            // Key 126, Project. The order of cases matches Serialize case for case, so the same
            // key reads the same type that it writes.
            case 126: return ReadProject((global::AppProtos.Project)value, source);
            case 127: return ReadProjectAuditionChat((global::AppProtos.ProjectAuditionChat)value, source);
            case 128: return ReadProjectCompleteRequest((global::AppProtos.ProjectCompleteRequest)value, source);
            case 129: return ReadProjectCompleteResponse((global::AppProtos.ProjectCompleteResponse)value, source);
            case 130: return ReadProjectExtendTimeRequest((global::AppProtos.ProjectExtendTimeRequest)value, source);
            case 131: return ReadProjectExtendTimeResponse((global::AppProtos.ProjectExtendTimeResponse)value, source);
            case 132: return ReadProjectNpc((global::AppProtos.ProjectNpc)value, source);
            case 133: return ReadProjectRoleReward((global::AppProtos.ProjectRoleReward)value, source);
            case 134: return ReadProjectRoles((global::AppProtos.ProjectRoles)value, source);
            case 135: return ReadProjectSelectSongForVideoRequest((global::AppProtos.ProjectSelectSongForVideoRequest)value, source);
            case 136: return ReadProjectSelectSongForVideoResponse((global::AppProtos.ProjectSelectSongForVideoResponse)value, source);
            case 137: return ReadProjectSelectSongTitleRequest((global::AppProtos.ProjectSelectSongTitleRequest)value, source);
            case 138: return ReadProjectSelectSongTitleResponse((global::AppProtos.ProjectSelectSongTitleResponse)value, source);
            case 139: return ReadProjectSelectThemeRequest((global::AppProtos.ProjectSelectThemeRequest)value, source);
            case 140: return ReadProjectSelectThemeResponse((global::AppProtos.ProjectSelectThemeResponse)value, source);
            case 141: return ReadProjectWorkingRequest((global::AppProtos.ProjectWorkingRequest)value, source);
            case 142: return ReadProjectWorkingResponse((global::AppProtos.ProjectWorkingResponse)value, source);
            case 143: return ReadPublicUserInfoRequest((global::AppProtos.PublicUserInfoRequest)value, source);
            case 144: return ReadPublicUserInfoResponse((global::AppProtos.PublicUserInfoResponse)value, source);
            case 145: return ReadQuest((global::AppProtos.Quest)value, source);
            case 146: return ReadQuestCompleteRequest((global::AppProtos.QuestCompleteRequest)value, source);
            case 147: return ReadQuestCompleteResponse((global::AppProtos.QuestCompleteResponse)value, source);
            case 148: return ReadQuestGoalClaimRequest((global::AppProtos.QuestGoalClaimRequest)value, source);
            case 149: return ReadQuestGoalClaimResponse((global::AppProtos.QuestGoalClaimResponse)value, source);
            case 150: return ReadQuestLine((global::AppProtos.QuestLine)value, source);
            case 151: return ReadQuestRole((global::AppProtos.QuestRole)value, source);
            case 152: return ReadQuestSkipWaitRequest((global::AppProtos.QuestSkipWaitRequest)value, source);
            case 153: return ReadQuestSkipWaitResponse((global::AppProtos.QuestSkipWaitResponse)value, source);
            case 154: return ReadRandomNpc((global::AppProtos.RandomNpc)value, source);
            case 155: return ReadRandomRewardContent((global::AppProtos.RandomRewardContent)value, source);
            case 156: return ReadRefItem((global::AppProtos.RefItem)value, source);
            case 157: return ReadReportPlayerRequest((global::AppProtos.ReportPlayerRequest)value, source);
            case 158: return ReadReportPlayerResponse((global::AppProtos.ReportPlayerResponse)value, source);
            case 159: return ReadReward((global::AppProtos.Reward)value, source);
            case 160: return ReadSceneVariable((global::AppProtos.SceneVariable)value, source);
            case 161: return ReadSecuredNoParameterRequest((global::AppProtos.SecuredNoParameterRequest)value, source);
            case 162: return ReadSecuredNoParameterResponse((global::AppProtos.SecuredNoParameterResponse)value, source);
            case 163: return ReadSelectableItem((global::AppProtos.SelectableItem)value, source);
            case 164: return ReadServiceCallResponse((global::AppProtos.ServiceCallResponse)value, source);
            case 165: return ReadSinglePlaceableItemSet((global::AppProtos.SinglePlaceableItemSet)value, source);
            case 166: return ReadSkill((global::AppProtos.Skill)value, source);
            case 167: return ReadSkillAward((global::AppProtos.SkillAward)value, source);
            case 168: return ReadSkillLevel((global::AppProtos.SkillLevel)value, source);
            case 169: return ReadSlotColor((global::AppProtos.SlotColor)value, source);
            case 170: return ReadSlotName((global::AppProtos.SlotName)value, source);
            case 171: return ReadSlotNameToColor((global::AppProtos.SlotNameToColor)value, source);
            case 172: return ReadSocialNetworkLinkedPlayer((global::AppProtos.SocialNetworkLinkedPlayer)value, source);
            case 173: return ReadSongLeaderboardPosition((global::AppProtos.SongLeaderboardPosition)value, source);
            case 174: return ReadSongTitle((global::AppProtos.SongTitle)value, source);
            case 175: return ReadSongTitleInspiration((global::AppProtos.SongTitleInspiration)value, source);
            case 176: return ReadSongTitleWord((global::AppProtos.SongTitleWord)value, source);
            case 177: return ReadSongTitleWordServiceCallResponse((global::AppProtos.SongTitleWordServiceCallResponse)value, source);
            case 178: return ReadSound((global::AppProtos.Sound)value, source);
            case 179: return ReadStringChange((global::AppProtos.StringChange)value, source);
            case 180: return ReadSupportedLanguage((global::AppProtos.SupportedLanguage)value, source);
            // Key 181. As in Serialize, the fully qualified AppProtos.Task keeps the cast from
            // binding to another type named Task.
            case 181: return ReadTask((global::AppProtos.Task)value, source);
            case 182: return ReadTaskCategory((global::AppProtos.TaskCategory)value, source);
            case 183: return ReadTaskClickBatchRequest((global::AppProtos.TaskClickBatchRequest)value, source);
            case 184: return ReadTaskClickBatchResponse((global::AppProtos.TaskClickBatchResponse)value, source);
            case 185: return ReadTaskCompleteAward((global::AppProtos.TaskCompleteAward)value, source);
            case 186: return ReadTaskGroup((global::AppProtos.TaskGroup)value, source);
            case 187: return ReadTasksShowRequest((global::AppProtos.TasksShowRequest)value, source);
            case 188: return ReadTasksShowResponse((global::AppProtos.TasksShowResponse)value, source);
            case 189: return ReadTexture((global::AppProtos.Texture)value, source);
            case 190: return ReadTextureBundle((global::AppProtos.TextureBundle)value, source);
            case 191: return ReadTutorialArrow((global::AppProtos.TutorialArrow)value, source);
            case 192: return ReadTutorialPrompt((global::AppProtos.TutorialPrompt)value, source);
            case 193: return ReadUnfriendRequest((global::AppProtos.UnfriendRequest)value, source);
            case 194: return ReadUnfriendResponse((global::AppProtos.UnfriendResponse)value, source);
            case 195: return ReadUnlockType((global::AppProtos.UnlockType)value, source);
            case 196: return ReadUpdateProjectRequest((global::AppProtos.UpdateProjectRequest)value, source);
            case 197: return ReadUpdateProjectResponse((global::AppProtos.UpdateProjectResponse)value, source);
            case 198: return ReadUpdateProjectRoleRequest((global::AppProtos.UpdateProjectRoleRequest)value, source);
            case 199: return ReadUpdateProjectRoleResponse((global::AppProtos.UpdateProjectRoleResponse)value, source);
            case 200: return ReadUpdateSocialNetworkOauthRequest((global::AppProtos.UpdateSocialNetworkOauthRequest)value, source);
            case 201: return ReadUpdateSocialNetworkResponse((global::AppProtos.UpdateSocialNetworkResponse)value, source);
            case 202: return ReadUpdateTaskRequest((global::AppProtos.UpdateTaskRequest)value, source);
            case 203: return ReadUpdateTaskResponse((global::AppProtos.UpdateTaskResponse)value, source);
            case 204: return ReadUpdateTutorialProgressRequest((global::AppProtos.UpdateTutorialProgressRequest)value, source);
            case 205: return ReadUpdateTutorialProgressResponse((global::AppProtos.UpdateTutorialProgressResponse)value, source);
            // Key 206, User. The User-prefixed types at 207 to 223 have their own cases; nested
            // data inside a User is read by ReadUser itself.
            case 206: return ReadUser((global::AppProtos.User)value, source);
            case 207: return ReadUserEnergyUpdateRequest((global::AppProtos.UserEnergyUpdateRequest)value, source);
            case 208: return ReadUserEnergyUpdateResponse((global::AppProtos.UserEnergyUpdateResponse)value, source);
            case 209: return ReadUserGoal((global::AppProtos.UserGoal)value, source);
            case 210: return ReadUserIdentityUpdateRequest((global::AppProtos.UserIdentityUpdateRequest)value, source);
            case 211: return ReadUserIdentityUpdateResponse((global::AppProtos.UserIdentityUpdateResponse)value, source);
            case 212: return ReadUserInspiration((global::AppProtos.UserInspiration)value, source);
            case 213: return ReadUserLoginRequest((global::AppProtos.UserLoginRequest)value, source);
            case 214: return ReadUserLoginResponse((global::AppProtos.UserLoginResponse)value, source);
            case 215: return ReadUserNewsfeedData((global::AppProtos.UserNewsfeedData)value, source);
            case 216: return ReadUserPublicData((global::AppProtos.UserPublicData)value, source);
            case 217: return ReadUserQuest((global::AppProtos.UserQuest)value, source);
            case 218: return ReadUserRefreshRequest((global::AppProtos.UserRefreshRequest)value, source);
            case 219: return ReadUserRefreshResponse((global::AppProtos.UserRefreshResponse)value, source);
            case 220: return ReadUserSearchResponse((global::AppProtos.UserSearchResponse)value, source);
            case 221: return ReadUserSkill((global::AppProtos.UserSkill)value, source);
            case 222: return ReadUserSong((global::AppProtos.UserSong)value, source);
            case 223: return ReadUserVariable((global::AppProtos.UserVariable)value, source);
            case 224: return ReadVarChange((global::AppProtos.VarChange)value, source);
            case 225: return ReadVarRequirements((global::AppProtos.VarRequirements)value, source);
            case 226: return ReadVideoPayout((global::AppProtos.VideoPayout)value, source);
            case 227: return ReadVisitLocationRequest((global::AppProtos.VisitLocationRequest)value, source);
            case 228: return ReadVisitLocationResponse((global::AppProtos.VisitLocationResponse)value, source);
            // Key 229 is the last plain cast. From the next case on, a null value is replaced with
            // the enum's default before the cast, since unboxing null would throw
            // NullReferenceException.
            case 229: return ReadWorkingScene((global::AppProtos.WorkingScene)value, source);
            // First enum case. Trace with a null value: the check selects
            // default(Dialogue.RandomTypeEnum), which is the value whose underlying number is 0,
            // and ReadRandomTypeEnum starts from it. With a boxed RandomTypeEnum, the value is
            // unboxed and passed on. The enum returned is boxed into the object result.
            case 230: return ReadRandomTypeEnum(value == null ? default(global::AppProtos.Dialogue.RandomTypeEnum) : (global::AppProtos.Dialogue.RandomTypeEnum)value, source);
            // Key 231, StyleEnum, takes the same null-to-default path, so a missing value starts
            // from the enum's zero value.
            case 231: return ReadStyleEnum(value == null ? default(global::AppProtos.Dialogue.StyleEnum) : (global::AppProtos.Dialogue.StyleEnum)value, source);
            // ReadType is overloaded like WriteType. The conditional expression has the static
            // type Dialogue.Type, because both branches have it, and that type picks the Dialogue
            // overload over those for keys 263, 265, 287 and 316.
            case 232: return ReadType(value == null ? default(global::AppProtos.Dialogue.Type) : (global::AppProtos.Dialogue.Type)value, source);
            // First ReadStatus case. Both branches of the conditional have the type
            // FurniturePurchaseResponse.Status, which picks the overload. With value null,
            // ReadStatus receives that enum's zero value.
            case 233: return ReadStatus(value == null ? default(global::AppProtos.FurniturePurchaseResponse.Status) : (global::AppProtos.FurniturePurchaseResponse.Status)value, source);
            // Key 234 differs from 233 only in the nested type named in both branches. Changing
            // one branch without the other would make the conditional's types disagree and fail to
            // compile.
            case 234: return ReadStatus(value == null ? default(global::AppProtos.FurnitureStateUpdateResponse.Status) : (global::AppProtos.FurnitureStateUpdateResponse.Status)value, source);
            case 235: return ReadStatus(value == null ? default(global::AppProtos.GetAllAssetsResponse.Status) : (global::AppProtos.GetAllAssetsResponse.Status)value, source);
            case 236: return ReadStatus(value == null ? default(global::AppProtos.GetAllDialoguesResponse.Status) : (global::AppProtos.GetAllDialoguesResponse.Status)value, source);
            case 237: return ReadStatus(value == null ? default(global::AppProtos.GetAllFurnitureItemsReply.Status) : (global::AppProtos.GetAllFurnitureItemsReply.Status)value, source);
            case 238: return ReadStatus(value == null ? default(global::AppProtos.GetAllInspirationTypesReply.Status) : (global::AppProtos.GetAllInspirationTypesReply.Status)value, source);
            case 239: return ReadStatus(value == null ? default(global::AppProtos.GetAllItemCategoriesReply.Status) : (global::AppProtos.GetAllItemCategoriesReply.Status)value, source);
            case 240: return ReadStatus(value == null ? default(global::AppProtos.GetAllLocationsReply.Status) : (global::AppProtos.GetAllLocationsReply.Status)value, source);
            case 241: return ReadStatus(value == null ? default(global::AppProtos.GetAllNewsOutletsResponse.Status) : (global::AppProtos.GetAllNewsOutletsResponse.Status)value, source);
            case 242: return ReadStatus(value == null ? default(global::AppProtos.GetAllNpcsResponse.Status) : (global::AppProtos.GetAllNpcsResponse.Status)value, source);
            case 243: return ReadStatus(value == null ? default(global::AppProtos.GetAllProjectRolesResponse.Status) : (global::AppProtos.GetAllProjectRolesResponse.Status)value, source);
            case 244: return ReadStatus(value == null ? default(global::AppProtos.GetAllProjectsResponse.Status) : (global::AppProtos.GetAllProjectsResponse.Status)value, source);
            case 245: return ReadStatus(value == null ? default(global::AppProtos.GetAllQuestRolesResponse.Status) : (global::AppProtos.GetAllQuestRolesResponse.Status)value, source);
            case 246: return ReadStatus(value == null ? default(global::AppProtos.GetAllQuestsResponse.Status) : (global::AppProtos.GetAllQuestsResponse.Status)value, source);
            case 247: return ReadStatus(value == null ? default(global::AppProtos.GetAllSkillsResponse.Status) : (global::AppProtos.GetAllSkillsResponse.Status)value, source);
            case 248: return ReadStatus(value == null ? default(global::AppProtos.GetAllSongTitleBlacklistsReply.Status) : (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)value, source);
            case 249: return ReadStatus(value == null ? default(global::AppProtos.GetAllSongTitleInspirationsReply.Status) : (global::AppProtos.GetAllSongTitleInspirationsReply.Status)value, source);
            case 250: return ReadStatus(value == null ? default(global::AppProtos.GetAllSongTitleWordsReply.Status) : (global::AppProtos.GetAllSongTitleWordsReply.Status)value, source);
            case 251: return ReadStatus(value == null ? default(global::AppProtos.GetAllTasksResponse.Status) : (global::AppProtos.GetAllTasksResponse.Status)value, source);
            case 252: return ReadStatus(value == null ? default(global::AppProtos.GetAllTutorialArrowsResponse.Status) : (global::AppProtos.GetAllTutorialArrowsResponse.Status)value, source);
            case 253: return ReadStatus(value == null ? default(global::AppProtos.GetAllTutorialPromptsResponse.Status) : (global::AppProtos.GetAllTutorialPromptsResponse.Status)value, source);
            case 254: return ReadStatus(value == null ? default(global::AppProtos.GetAllUnlockTypesReply.Status) : (global::AppProtos.GetAllUnlockTypesReply.Status)value, source);
            case 255: return ReadStatus(value == null ? default(global::AppProtos.GetBodyItemsInCategoryResponse.Status) : (global::AppProtos.GetBodyItemsInCategoryResponse.Status)value, source);
            case 256: return ReadStatus(value == null ? default(global::AppProtos.GetFameLeaderboardResponse.Status) : (global::AppProtos.GetFameLeaderboardResponse.Status)value, source);
            case 257: return ReadStatus(value == null ? default(global::AppProtos.GetOfferWallPaymentsResponse.Status) : (global::AppProtos.GetOfferWallPaymentsResponse.Status)value, source);
            case 258: return ReadStatus(value == null ? default(global::AppProtos.GetRandomQuestsResponse.Status) : (global::AppProtos.GetRandomQuestsResponse.Status)value, source);
            case 259: return ReadStatus(value == null ? default(global::AppProtos.GetSocialDataResponse.Status) : (global::AppProtos.GetSocialDataResponse.Status)value, source);
            case 260: return ReadStatus(value == null ? default(global::AppProtos.GetSongLeaderboardResponse.Status) : (global::AppProtos.GetSongLeaderboardResponse.Status)value, source);
            case 261: return ReadStatus(value == null ? default(global::AppProtos.GetSongTitlesResponse.Status) : (global::AppProtos.GetSongTitlesResponse.Status)value, source);
            case 262: return ReadStatus(value == null ? default(global::AppProtos.GetUserSongsResponse.Status) : (global::AppProtos.GetUserSongsResponse.Status)value, source);
            // Key 263, the request-side Type enum, follows the same pattern. A null value becomes
            // GetVideoPayoutRequest.Type's default.
            case 263: return ReadType(value == null ? default(global::AppProtos.GetVideoPayoutRequest.Type) : (global::AppProtos.GetVideoPayoutRequest.Type)value, source);
            case 264: return ReadStatus(value == null ? default(global::AppProtos.GetVideoPayoutResponse.Status) : (global::AppProtos.GetVideoPayoutResponse.Status)value, source);
            // Key 265. Goal.Type resolves to its own ReadType overload through the type of the
            // conditional, as at key 232.
            case 265: return ReadType(value == null ? default(global::AppProtos.Goal.Type) : (global::AppProtos.Goal.Type)value, source);
            case 266: return ReadStatus(value == null ? default(global::AppProtos.InitResponse.Status) : (global::AppProtos.InitResponse.Status)value, source);
            // Key 267, the top-level InspirationTypeEnum. It is distinct from the InspirationType
            // message at 79, which is cast directly with no default.
            case 267: return ReadInspirationTypeEnum(value == null ? default(global::AppProtos.InspirationTypeEnum) : (global::AppProtos.InspirationTypeEnum)value, source);
            case 268: return ReadStatus(value == null ? default(global::AppProtos.ItemPurchaseResponse.Status) : (global::AppProtos.ItemPurchaseResponse.Status)value, source);
            // Key 269 is the single ReadState call. A null value becomes
            // ItemStateUpdateData.State's zero value.
            case 269: return ReadState(value == null ? default(global::AppProtos.ItemStateUpdateData.State) : (global::AppProtos.ItemStateUpdateData.State)value, source);
            // First ReadOperation case. Each Operation enum, from key 270 to 315, is picked
            // through the type of its conditional, in the same way as the Status enums.
            case 270: return ReadOperation(value == null ? default(global::AppProtos.ManageBodyItemRequest.Operation) : (global::AppProtos.ManageBodyItemRequest.Operation)value, source);
            case 271: return ReadStatus(value == null ? default(global::AppProtos.ManageBodyItemResponse.Status) : (global::AppProtos.ManageBodyItemResponse.Status)value, source);
            case 272: return ReadOperation(value == null ? default(global::AppProtos.ManageDialogueRequest.Operation) : (global::AppProtos.ManageDialogueRequest.Operation)value, source);
            case 273: return ReadStatus(value == null ? default(global::AppProtos.ManageDialogueResponse.Status) : (global::AppProtos.ManageDialogueResponse.Status)value, source);
            case 274: return ReadOperation(value == null ? default(global::AppProtos.ManageFurnitureItemRequest.Operation) : (global::AppProtos.ManageFurnitureItemRequest.Operation)value, source);
            case 275: return ReadOperation(value == null ? default(global::AppProtos.ManageLocationRequest.Operation) : (global::AppProtos.ManageLocationRequest.Operation)value, source);
            case 276: return ReadOperation(value == null ? default(global::AppProtos.ManageNpcRequest.Operation) : (global::AppProtos.ManageNpcRequest.Operation)value, source);
            case 277: return ReadStatus(value == null ? default(global::AppProtos.ManageNpcResponse.Status) : (global::AppProtos.ManageNpcResponse.Status)value, source);
            case 278: return ReadOperation(value == null ? default(global::AppProtos.ManageQuestRequest.Operation) : (global::AppProtos.ManageQuestRequest.Operation)value, source);
            case 279: return ReadStatus(value == null ? default(global::AppProtos.ManageQuestResponse.Status) : (global::AppProtos.ManageQuestResponse.Status)value, source);
            case 280: return ReadOperation(value == null ? default(global::AppProtos.ManageSongTitleBlacklistRequest.Operation) : (global::AppProtos.ManageSongTitleBlacklistRequest.Operation)value, source);
            case 281: return ReadOperation(value == null ? default(global::AppProtos.ManageSongTitleInspirationRequest.Operation) : (global::AppProtos.ManageSongTitleInspirationRequest.Operation)value, source);
            case 282: return ReadOperation(value == null ? default(global::AppProtos.ManageSongTitleWordRequest.Operation) : (global::AppProtos.ManageSongTitleWordRequest.Operation)value, source);
            case 283: return ReadOperation(value == null ? default(global::AppProtos.ManageTutorialArrowRequest.Operation) : (global::AppProtos.ManageTutorialArrowRequest.Operation)value, source);
            case 284: return ReadStatus(value == null ? default(global::AppProtos.ManageTutorialArrowResponse.Status) : (global::AppProtos.ManageTutorialArrowResponse.Status)value, source);
            case 285: return ReadOperation(value == null ? default(global::AppProtos.ManageTutorialPromptRequest.Operation) : (global::AppProtos.ManageTutorialPromptRequest.Operation)value, source);
            case 286: return ReadStatus(value == null ? default(global::AppProtos.ManageTutorialPromptResponse.Status) : (global::AppProtos.ManageTutorialPromptResponse.Status)value, source);
            // Key 287. OrderPackageContent.Type is a fourth ReadType overload target, again chosen
            // by the conditional's type.
            case 287: return ReadType(value == null ? default(global::AppProtos.OrderPackageContent.Type) : (global::AppProtos.OrderPackageContent.Type)value, source);
            case 288: return ReadStatus(value == null ? default(global::AppProtos.PlaceContactResponse.Status) : (global::AppProtos.PlaceContactResponse.Status)value, source);
            case 289: return ReadStatus(value == null ? default(global::AppProtos.ProgressTutorialResponse.Status) : (global::AppProtos.ProgressTutorialResponse.Status)value, source);
            case 290: return ReadStatus(value == null ? default(global::AppProtos.ProjectSelectSongForVideoResponse.Status) : (global::AppProtos.ProjectSelectSongForVideoResponse.Status)value, source);
            case 291: return ReadStatus(value == null ? default(global::AppProtos.ProjectSelectSongTitleResponse.Status) : (global::AppProtos.ProjectSelectSongTitleResponse.Status)value, source);
            case 292: return ReadStatus(value == null ? default(global::AppProtos.ProjectSelectThemeResponse.Status) : (global::AppProtos.ProjectSelectThemeResponse.Status)value, source);
            case 293: return ReadStatus(value == null ? default(global::AppProtos.ProjectWorkingResponse.Status) : (global::AppProtos.ProjectWorkingResponse.Status)value, source);
            case 294: return ReadStatus(value == null ? default(global::AppProtos.PublicUserInfoResponse.Status) : (global::AppProtos.PublicUserInfoResponse.Status)value, source);
            // Key 295, the top-level PurchaseScoreTierEnum. Its own method name means no overload
            // resolution is involved.
            case 295: return ReadPurchaseScoreTierEnum(value == null ? default(global::AppProtos.PurchaseScoreTierEnum) : (global::AppProtos.PurchaseScoreTierEnum)value, source);
            case 296: return ReadStatus(value == null ? default(global::AppProtos.QuestCompleteResponse.Status) : (global::AppProtos.QuestCompleteResponse.Status)value, source);
            case 297: return ReadStatus(value == null ? default(global::AppProtos.QuestGoalClaimResponse.Status) : (global::AppProtos.QuestGoalClaimResponse.Status)value, source);
            case 298: return ReadStatus(value == null ? default(global::AppProtos.QuestSkipWaitResponse.Status) : (global::AppProtos.QuestSkipWaitResponse.Status)value, source);
            case 299: return ReadStatus(value == null ? default(global::AppProtos.ReportPlayerResponse.Status) : (global::AppProtos.ReportPlayerResponse.Status)value, source);
            case 300: return ReadStatus(value == null ? default(global::AppProtos.SongTitleWordServiceCallResponse.Status) : (global::AppProtos.SongTitleWordServiceCallResponse.Status)value, source);
            case 301: return ReadStatus(value == null ? default(global::AppProtos.TaskClickBatchResponse.Status) : (global::AppProtos.TaskClickBatchResponse.Status)value, source);
            case 302: return ReadStatus(value == null ? default(global::AppProtos.TasksShowResponse.Status) : (global::AppProtos.TasksShowResponse.Status)value, source);
            // Key 303. With a null value, ReadDirection starts from TutorialArrow.Direction's zero
            // value.
            case 303: return ReadDirection(value == null ? default(global::AppProtos.TutorialArrow.Direction) : (global::AppProtos.TutorialArrow.Direction)value, source);
            case 304: return ReadStatus(value == null ? default(global::AppProtos.UnfriendResponse.Status) : (global::AppProtos.UnfriendResponse.Status)value, source);
            case 305: return ReadOperation(value == null ? default(global::AppProtos.UpdateProjectRequest.Operation) : (global::AppProtos.UpdateProjectRequest.Operation)value, source);
            case 306: return ReadStatus(value == null ? default(global::AppProtos.UpdateProjectResponse.Status) : (global::AppProtos.UpdateProjectResponse.Status)value, source);
            case 307: return ReadOperation(value == null ? default(global::AppProtos.UpdateProjectRoleRequest.Operation) : (global::AppProtos.UpdateProjectRoleRequest.Operation)value, source);
            case 308: return ReadStatus(value == null ? default(global::AppProtos.UpdateProjectRoleResponse.Status) : (global::AppProtos.UpdateProjectRoleResponse.Status)value, source);
            // Key 309. UpdateSocialNetworkOauthRequest.UserSyncType gets the same null-to-default
            // substitution before ReadUserSyncType runs.
            case 309: return ReadUserSyncType(value == null ? default(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType) : (global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType)value, source);
            case 310: return ReadStatus(value == null ? default(global::AppProtos.UpdateSocialNetworkResponse.Status) : (global::AppProtos.UpdateSocialNetworkResponse.Status)value, source);
            case 311: return ReadOperation(value == null ? default(global::AppProtos.UpdateTaskRequest.Operation) : (global::AppProtos.UpdateTaskRequest.Operation)value, source);
            case 312: return ReadStatus(value == null ? default(global::AppProtos.UpdateTaskResponse.Status) : (global::AppProtos.UpdateTaskResponse.Status)value, source);
            case 313: return ReadStatus(value == null ? default(global::AppProtos.UpdateTutorialProgressResponse.Status) : (global::AppProtos.UpdateTutorialProgressResponse.Status)value, source);
            case 314: return ReadStatus(value == null ? default(global::AppProtos.UserIdentityUpdateResponse.Status) : (global::AppProtos.UserIdentityUpdateResponse.Status)value, source);
            // Key 315, VarChange.Operation, is the last Operation overload. Its containing message
            // is read at key 224 by a different method.
            case 315: return ReadOperation(value == null ? default(global::AppProtos.VarChange.Operation) : (global::AppProtos.VarChange.Operation)value, source);
            // Key 316 is the final case, matching the last entry of knownTypes and the last case
            // of Serialize.
            case 316: return ReadType(value == null ? default(global::AppProtos.VideoPayout.Type) : (global::AppProtos.VideoPayout.Type)value, source);
        }
        // Reached only when the key matches no case, such as -1 or a number above 316. No Read
        // method has run and source has not been touched.
        return null;
    }
}
