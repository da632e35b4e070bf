/*
 * Runs a clickable task bubble that fills one scene slot for a task: placing a friend or date
 * contact, starting a project event, or buying and placing furniture, props and instruments.
 * Create picks a prefab from the task definition's AddType, and Init maps the same AddType to a
 * button type and looks up the scene Marker named by AddParam. OnClick opens the matching picker
 * or menu. Each picker reports back by method name through an EventDelegate (PlaceFriend,
 * PlaceDate, PurchaseFurniture, HandlePickedInstrument, the Preview and Remove methods). Purchases
 * and selection changes go out as REST requests; their replies refresh the player's inventory or
 * instrument sets and redraw the chosen item at the marker through ShowSavedFurniture and
 * OnFurnitureDownloaded. The fields targetMarker, cachedFurnitureItem, _cachedFurnitureObject and
 * _selectedFurnitureItem carry state between these steps, so Init must run before any click.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;
using pellaNo.Manager;
using pellaNo.Objects;

using AppProtos;
using Cost = AppProtos.Cost;

public class AddTaskBubble : Bubble
{
    /// <summary>
    /// Skill ids 1 through 4 are the instrument skills; every range check in this class uses Vocals
    /// and Keyboard as inclusive bounds, and OnFurnitureDownloaded treats any id above 4 as outside
    /// that range.
    /// </summary>
    public enum SkillTypes
    {
        Vocals = 1,
        Guitar = 2,
        Bass = 3,
        Keyboard = 4,
    }

    static private readonly string prefabAddFriendPath = "Prefabs/UI/Windows/TaskBubbles/AddFriendTaskBubble";
    static private readonly string prefabAddDatePath = "Prefabs/UI/Windows/TaskBubbles/AddDateTaskBubble";
    /// <summary>
    /// The music video, concert and party paths hold the same prefab path as the date bubble, so
    /// those four add types share one prefab.
    /// </summary>
    static private readonly string prefabAddMusicVideoPath = "Prefabs/UI/Windows/TaskBubbles/AddDateTaskBubble";
    static private readonly string prefabAddConcertPath = "Prefabs/UI/Windows/TaskBubbles/AddDateTaskBubble";
    static private readonly string prefabAddPartyPath = "Prefabs/UI/Windows/TaskBubbles/AddDateTaskBubble";
    static private readonly string prefabAddFurniturePath = "Prefabs/UI/Windows/TaskBubbles/AddFurnitureTaskBubble";
    static private readonly string prefabAddPropPath = "Prefabs/UI/Windows/TaskBubbles/AddPropTaskBubble";
    static private readonly string prefabAddInstrumentPath = "Prefabs/UI/Windows/TaskBubbles/AddInstrumentTaskBubble";

    /// <summary>
    /// Returns null and logs an error when the task is null or its prefab cannot be loaded. An
    /// AddType that matches no case leaves asset empty, and the load is then attempted with that
    /// empty path.
    /// </summary>
    public static AddTaskBubble Create(EventDelegate clickCallback, Transform parent, Task task)
    {
        if (task == null)
        {
            gtLogger.LogError("Task bubble needs a task definition");
            return null;
        }

        string asset = string.Empty;
        switch (task.Definition.AddType)
        {
            case "friend":
                {
                    asset = prefabAddFriendPath;
                    break;
                }

            case "date":
                {
                    asset = prefabAddDatePath;
                    break;
                }

            case "musicvideo":
                {
                    asset = prefabAddMusicVideoPath;
                    break;
                }

            case "concert":
                {
                    asset = prefabAddConcertPath;
                    break;
                }

            case "party":
                {
                    asset = prefabAddPartyPath;
                    break;
                }

            case "furniture":
                {
                    asset = prefabAddFurniturePath;
                    break;
                }
            case "prop":
                {
                    asset = prefabAddPropPath;
                    break;
                }
            case "instrument":
                {
                    asset = prefabAddInstrumentPath;
                    break;
                }
        }

        // Resources.Load looks the asset up relative to a Resources folder and returns it cast to
        // AddTaskBubble, or a null-like object when the path or component type does not match.
        AddTaskBubble bubblePrefab = (AddTaskBubble)Resources.Load(asset, typeof(AddTaskBubble));
        if (!bubblePrefab)
        {
            gtLogger.LogError(string.Format("Unable to load Task bubble prefab ({0})", asset));
            return null;
        }

        // The prefab is cloned, then parented and reset to unit scale at the parent's origin, so
        // the prefab's saved transform values have no effect on where the bubble appears.
        AddTaskBubble result = GameObject.Instantiate(bubblePrefab) as AddTaskBubble;
        result.transform.SetParent(parent);
        result.transform.localScale = Vector3.one;
        result.transform.localPosition = Vector3.zero;

        // Init runs only after parenting, so the button lookup and the marker search act on the
        // placed instance.
        result.Init(clickCallback, task);

        return result;
    }

    /// <summary>
    /// Sets up the bubble from the task definition: the UIButton reference, the base bubble state,
    /// buttonType derived from AddType, and, for types that place something in the scene, the
    /// Marker it will use.
    /// </summary>
    public override void Init(EventDelegate clickCallback, Task task)
    {
        taskBubbleButton = gameObject.GetComponent<UIButton>();
        base.Init(clickCallback, task);
        // An AddType with no case leaves buttonType unchanged, which is None on a fresh instance,
        // so a later click only logs the unimplemented-type error.
        switch (task.Definition.AddType)
        {
            case "friend":
                {
                    buttonType = EAddButtonTypes.Friend;
                    break;
                }

            case "date":
                {
                    buttonType = EAddButtonTypes.Date;
                    break;
                }

            case "musicvideo":
                {
                    buttonType = EAddButtonTypes.MusicVideo;
                    break;
                }

            case "concert":
                {
                    buttonType = EAddButtonTypes.Concert;
                    break;
                }

            case "party":
                {
                    buttonType = EAddButtonTypes.Party;
                    break;
                }

            case "furniture":
                {
                    buttonType = EAddButtonTypes.Furniture;
                    break;
                }

            case "prop":
                {
                    buttonType = EAddButtonTypes.Prop;
                    break;
                }
            case "instrument":
                {
                    buttonType = EAddButtonTypes.Instrument;
                    break;
                }
        }
        // Only these five types need a scene marker. Music video, concert and party bubbles send a
        // project event and never draw anything in the scene.
        if (buttonType == EAddButtonTypes.Furniture ||
           buttonType == EAddButtonTypes.Prop ||
           buttonType == EAddButtonTypes.Instrument ||
           buttonType == EAddButtonTypes.Date ||
           buttonType == EAddButtonTypes.Friend)
        {
            // Unity's FindObjectsOfType returns only active loaded objects, and the first Marker
            // whose markerName equals AddParam is kept. If markers share a name, which one wins
            // depends on the returned order.
            foreach (pellaNo.Objects.Marker marker in FindObjectsOfType<pellaNo.Objects.Marker>())
            {

                CIEDebug.Assert(marker != null, "FindObjectsOfType returning null objects");

                if (marker.markerName == task.Definition.AddParam)
                {
                    targetMarker = marker;
                    break;
                }
            }

            if (targetMarker == null)
            {
                //happens sometimes because some tasks are not in the scene but their whole tasks are included in gameobject xml
            }
            // An instrument bubble whose skill id is in the 1 to 4 range draws the player's saved
            // instrument at once. Any other skill id turns the bubble into None, so clicks on it
            // only log an error.
            if (buttonType == EAddButtonTypes.Instrument)
            {
                if (Task.Definition.SkillId >= (int)SkillTypes.Vocals && Task.Definition.SkillId <= (int)SkillTypes.Keyboard)
                {
                    ShowSavedInstrument();
                }
                else
                {
                    buttonType = EAddButtonTypes.None;
                    gtLogger.LogWarning("The given skill id should not add an AddTaskBubble. uniqueId: " + task.Definition.UniqueId + " , skillId: " + task.Definition.SkillId + " , id: " + Task.Definition.Id);
                }
            }
        }
    }

    /// <summary>
    /// Clicks are ignored while a dialogue box or any UI window is open, so a picker cannot open on
    /// top of another window.
    /// </summary>
    protected override void OnClick()
    {
        if ((DialogueBox.CurrentDialogueBox == null) && (!(UiManager.Instance.IsWindowOpen())))
        {
            switch (buttonType)
            {
                case EAddButtonTypes.Friend:
                    {
                        ActivateFriend();
                        break;
                    }

                case EAddButtonTypes.Date:
                    {
                        ActivateDate();
                        break;
                    }

                case EAddButtonTypes.MusicVideo:
                    {
                        ActivateMusicVideo();
                        break;
                    }

                case EAddButtonTypes.Concert:
                    {
                        ActivateConcert();
                        break;
                    }

                case EAddButtonTypes.Party:
                    {
                        ActivateParty();
                        break;
                    }

                // Furniture and prop pickers unlock the scene camera after they open. The
                // instrument picker leaves the camera lock as it is.
                case EAddButtonTypes.Furniture:
                    {
                        ActivateFurniturePicker();
                        WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
                        break;
                    }
                case EAddButtonTypes.Prop:
                    {
                        ActivatePropPicker();
                        WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
                        break;
                    }
                case EAddButtonTypes.Instrument:
                    {
                        ActivateInstrumentPicker();
                        break;
                    }
                default:
                    {
                        gtLogger.LogError(string.Format("Unimplemented AddButton type in task ({0})", Task.Definition.TaskId));
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// The GameObject is activated before base.Open runs, so the base logic acts on a visible
    /// bubble.
    /// </summary>
    public override bool Open()
    {
        gameObject.SetActive(true);
        return base.Open();
    }

    /// <summary>
    /// Deactivation happens after base.Close, and true is returned whatever the base call reported.
    /// </summary>
    public override bool Close()
    {
        base.Close();
        gameObject.SetActive(false);
        return true;
    }

    /// <summary>
    /// Opens the friend picker for this task's skill when AddParam is set. The task is hidden while
    /// the picker is open and shown again when the picker finishes closing.
    /// </summary>
    private void ActivateFriend()
    {
        if (!string.IsNullOrEmpty(Task.Definition.AddParam))
        {
            Task.SetActive(false);

            // The picker calls PlaceFriend by name with a UserPublicData and a bool. The expected
            // types declared here must match that method's signature.
            EventDelegate callback = new EventDelegate();
            callback.target = this;
            callback.methodName = "PlaceFriend";
            callback.parameters[0].expectedType = typeof(UserPublicData);
            callback.parameters[1].expectedType = typeof(bool);

            WELBEREXProjectController pController = gtStaticComponent<ProjectManager>.Instance.ProjectController as WELBEREXProjectController;

            // Collects the contact ids of costars already placed for the active project, so the
            // picker can tell which friends are taken.
            List<string> spawnListFriends = new List<string>();
            //this piece populates disabled item list so we can sort as you go.
            if (pController != null && pController.spawnWorkerHelperCostars != null)
            {
                for (int i = 0; i < pController.spawnWorkerHelperCostars.Count; ++i)
                {
                    spawnListFriends.Add(pController.spawnWorkerHelperCostars[i].contactId);
                }
            }
            int skillId = Task.Definition.SkillId;
            if (pController != null) 
            {
                FriendPicker friendPicker = FriendPicker.Create(callback, skillId, transform.parent, spawnListFriends);

                // The close handler is added with oneShot set to false. It destroys the picker,
                // shows the task again and clears the local reference.
                EventDelegate.Add(friendPicker.onCloseComplete, new EventDelegate(delegate() {
                    friendPicker.Destroy();
                    Task.SetActive(true);
                    friendPicker = null;
                }), false);

                friendPicker.Open();
            }
            else
            {
                gtLogger.LogError("project controller is null When creating FriendPicker.");   
            }
        }
    }

    /// <summary>
    /// Opens the phone menu and then the contacts menu on top of it. Choosing a contact calls
    /// PlaceDate with that contact's id as a string.
    /// </summary>
    private void ActivateDate()
    {
        if (!string.IsNullOrEmpty(Task.Definition.AddParam))
        {
            PhoneMenu phoneMenu = PhoneMenu.Create();
            phoneMenu.HasPhoneCall = false; //hide call and text button for now
            MenuManager.Instance.OpenMenu(phoneMenu);

            EventDelegate callback = new EventDelegate();
            callback.target = this;
            callback.methodName = "PlaceDate";
            callback.parameters[0].expectedType = typeof(string);

            Menu contactsMenu = ContactsMenu.Create(callback);
            MenuManager.Instance.OpenMenu(contactsMenu);
        }
    }

    /// <summary>
    /// Completes at once with no picker: a start_project event is raised with AddParam as its only
    /// parameter, and the task advances if Progress reports true. ActivateConcert and ActivateParty
    /// follow the same steps.
    /// </summary>
    private void ActivateMusicVideo()
    {
        if (!string.IsNullOrEmpty(Task.Definition.AddParam))
        {
            TaskEvent taskEvent = new TaskEvent();
            taskEvent.e_eventType = AppProtos.Event.Type.start_project;
            taskEvent.EventParams = new List<object>();
            taskEvent.EventParams.Add(Task.Definition.AddParam);
            WELBEREXTaskEventHandler.QuestEvent(taskEvent);
            if (Task.Progress())
            {
                Task.Progressed();
            }
        }
    }

    private void ActivateConcert()
    {
        if (!string.IsNullOrEmpty(Task.Definition.AddParam))
        {
            TaskEvent taskEvent = new TaskEvent();
            taskEvent.e_eventType = AppProtos.Event.Type.start_project;
            taskEvent.EventParams = new List<object>();
            taskEvent.EventParams.Add(Task.Definition.AddParam);
            WELBEREXTaskEventHandler.QuestEvent(taskEvent);
            if (Task.Progress())
            {
                Task.Progressed();
            }
        }
    }

    private void ActivateParty()
    {
        if (!string.IsNullOrEmpty(Task.Definition.AddParam))
        {
            TaskEvent taskEvent = new TaskEvent();
            taskEvent.e_eventType = AppProtos.Event.Type.start_project;
            taskEvent.EventParams = new List<object>();
            taskEvent.EventParams.Add(Task.Definition.AddParam);
            WELBEREXTaskEventHandler.QuestEvent(taskEvent);
            if (Task.Progress())
            {
                Task.Progressed();
            }
        }
    }

    /// <summary>
    /// Shared setup for the furniture and prop pickers. It hides the task, builds a delegate that
    /// calls delegateMethodName on this bubble, and fills itemList with the furniture items that
    /// may be offered.
    /// </summary>
    private void FurnitureInstrumentHelper(string delegateMethodName, out EventDelegate del,
        out List<FurnitureItem> itemList)
    {
        Task.SetActive(false);

        del = new EventDelegate();
        del.target = this;
        del.methodName = delegateMethodName;

        itemList = new List<FurnitureItem>();
        // The category to show comes from AddParam2Hash. If it is missing, the method asserts and
        // returns with del set and itemList empty, so the picker still opens with nothing to
        // choose.
        ItemCategory displayCategory = StaticDataManager.Instance.GetItemCategory(Task.Definition.AddParam2Hash);
        if (displayCategory == null)
        {
            CIEDebug.Assert(false, string.Format("Furniture Task Error :: Scene '{0}' :: Task '{1} - {2}' :: Unable to find itemCategory '{3}'",
                Task.Definition.SceneName, Task.Definition.Id, Task.Definition.TaskId, Task.Definition.AddParam2
                ));
            return;
        }

        // The location id stays 0 when no current location is known, and then only items with
        // locationId 0 pass the filter below.
        uint locationId = 0;
        if ((gtGameManager.currentLocation != null) &&
            (gtGameManager.currentLocation.locationData != null))
        {
            locationId = gtGameManager.currentLocation.locationData.locationId;
        }

        List<FurnitureItem> allFurnitureItems = StaticDataManager.Instance.FurnitureItemDict.ValuesAsList<int, FurnitureItem>();
        for (int i = 0; i < allFurnitureItems.Count; i++)
        {
            if (IsCorrectItem(allFurnitureItems[i], displayCategory))
            {
                // An item with locationId 0 is offered everywhere. Otherwise it must match the
                // current location: with location 7, items at 0 or 7 are kept and an item at 3 is
                // dropped.
                if ((allFurnitureItems[i].locationId == 0) || (allFurnitureItems[i].locationId == locationId))
                {
                    itemList.Add(allFurnitureItems[i]);
                }
            }
        }
    }

    /// <summary>
    /// The picker's selection calls PurchaseFurniture, which takes no arguments and reads
    /// _selectedFurnitureItem. That field is set by PreviewFurnitureCustomization, so a preview
    /// must come before any purchase.
    /// </summary>
    private void ActivateFurniturePicker(string locString = "LOC_UI_FURNITURE_NAME")
    {
        EventDelegate del = null;
        List<FurnitureItem> itemList = null;

        FurnitureInstrumentHelper("PurchaseFurniture", out del, out itemList);

        CIEDebug.Assert(del != null, "Bad furniture delegate");
        CIEDebug.Assert(itemList != null, "Bad furniture item list");
        EventDelegate previewCallback = new EventDelegate();
        previewCallback.target = this;
        previewCallback.methodName = "PreviewFurnitureCustomization";
        // Preview passes the pressed BtnAddFurniture. Remove takes no arguments and reverts the
        // marker to the saved item.
        previewCallback.parameters[0].expectedType = typeof(BtnAddFurniture);

        EventDelegate removeCallback = new EventDelegate();
        removeCallback.target = this;
        removeCallback.methodName = "RemoveFurnitureObject";

        // The picker is kept in furnPicker so ShowSavedFurniture and OnFurnitureDownloaded can
        // switch its selection colliders off and on during downloads.
        furnPicker = FurniturePicker.Create(
            locString,
            itemList,
            del,
            transform.parent,
            previewCallback,
            removeCallback,
            Task
            );

        EventDelegate.Add(furnPicker.onCloseComplete, new EventDelegate(delegate()
            {
                furnPicker.Destroy();
                Task.SetActive(true);
                furnPicker = null;
            }), false);

        furnPicker.Open();
    }
    

    /// <summary>
    /// Props use the furniture picker with a different title key. Their items still come from the
    /// category in AddParam2Hash.
    /// </summary>
    private void ActivatePropPicker()
    {
        ActivateFurniturePicker("LOC_UI_PROJECT_CONCERT_PROP");
    }

    /// <summary>
    /// Builds the instrument list from the skill's body-item subcategory rather than from a
    /// furniture category. If that subcategory has no entry, no picker opens and the task stays
    /// visible.
    /// </summary>
    private void ActivateInstrumentPicker()
    {
        CIEDebug.Assert(Task.Definition.SkillId >= (int)SkillTypes.Vocals && Task.Definition.SkillId <= (int)SkillTypes.Keyboard,
            "Wrong skill id. it should go to ActivateFurniturePicker");
        EventDelegate del = new EventDelegate();
        del.target = this;
        // The picker calls HandlePickedInstrument by name with the chosen furniture item id as an
        // int.
        del.methodName = "HandlePickedInstrument";
        del.parameters[0].expectedType = typeof(int);

        EventDelegate previewCallback = new EventDelegate();
        previewCallback.target = this;
        previewCallback.methodName = "PreviewInstrumentCustomization";
        previewCallback.parameters[0].expectedType = typeof(BtnAddInstrument);

        EventDelegate removeCallback = new EventDelegate();
        removeCallback.target = this;
        removeCallback.methodName = "RemoveInstrumentObject";

        // Indexing Skills directly assumes the task's skill id is present in static data. Init
        // only lets skill ids 1 through 4 reach this picker.
        Skill skill = StaticDataManager.Instance.Skills[Task.Definition.SkillId];
        List<BodyItem> allInstrumentBodyItems = null;
        if (StaticDataManager.Instance.BodyItemToSubCategory.TryGetValue((int)skill.bodyCategoryId, out allInstrumentBodyItems))
        {
            List<FurnitureItem> allInstrumentFurnitureItems = GetAllCorrespondingFurniture(allInstrumentBodyItems, (int)skill.furnitureCategoryId);

            CIEDebug.Assert(del != null, "Bad furniture delegate");
            CIEDebug.Assert(allInstrumentFurnitureItems != null, "Bad furniture item list");
            instrumentPicker = InstrumentPicker.Create(
                allInstrumentFurnitureItems,
                del,
                transform.parent,
                previewCallback,
                removeCallback,
                Task
                );

            EventDelegate.Add(instrumentPicker.onCloseComplete, new EventDelegate(delegate ()
            {
                instrumentPicker.Destroy();
                Task.SetActive(true);
                instrumentPicker = null;
            }), false);
            instrumentPicker.Open();
        }
    }

    /// <summary>
    /// 1. call purchase 2. if success call update 
    /// </summary>
    /// <param name="itemId"></param>
    private void HandlePickedInstrument(int itemId)
    {
        FurnitureItem fItem;
        // An id missing from the furniture dictionary only logs a warning, and no request is sent.
        if (StaticDataManager.Instance.FurnitureItemDict.TryGetValue(itemId, out fItem))
        {
            AppProtos.RefItem refItem = new AppProtos.RefItem { itemCategoryId = (int)fItem.itemCategoryId, referenceId = (int)fItem.id };
            List<AppProtos.RefItem> itemList = new List<AppProtos.RefItem> { refItem };
            if (!IsItemOwned(fItem))
            {
                if (fItem != null)
                {
                    WELBEREXAnalyticsManager.Instance.PurchaseInstrument((int)fItem.id);
                }
                RestPurchaseFurniture restPurchase = new RestPurchaseFurniture(itemList, Task.Definition.Id, OnInstrumentPurchaseSuccess, OnFurniturePurchaseFailure);
                NetworkRestCenter.Instance.Execute(restPurchase);
            }
            else
            {
                UpdateFurnitureInstrument(refItem);
            }
        }
        else
        {
            gtLogger.LogWarning("The Instrument does not exist. id:" + itemId);
        }
    }
    /// <summary>
    /// Handles the reply to an instrument purchase. On Success the server's currency balances
    /// become final, the player's instrument sets are replaced with the server list, the saved
    /// instrument is redrawn, and spending is logged per purchased item.
    /// </summary>
    private void OnInstrumentPurchaseSuccess(RestPurchaseFurniture argReply)
    {
        if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.Success)
        {
            // The reply carries balances rather than amounts spent, so both currencies are set to
            // the server's final values whichever one paid for the item.
            WELBEREXGameManager.Instance.SpendCostFinalAmount(Cost.Type.SoftCurrency, argReply.PayloadReply.softCurrencyBalance);
            WELBEREXGameManager.Instance.SpendCostFinalAmount(Cost.Type.HardCurrency, argReply.PayloadReply.hardCurrencyBalance);

            List<SinglePlaceableItemSet> spis = new List<SinglePlaceableItemSet>();
            List<AppProtos.SinglePlaceableItemSet> serverSpis = argReply.PayloadReply.instruments;
            if (serverSpis != null)
            {
                for (int i = 0; i < serverSpis.Count; ++i)
                {
                    spis.Add(new SinglePlaceableItemSet(serverSpis[i]));
                }
            }
            // The whole instrument list is replaced, not merged, so ShowSavedInstrument below
            // reads the server's new selection.
            WELBEREXGameManager.Instance.Player.Instruments = spis;

            ShowSavedInstrument();

            GenericCharController character = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
            if (character != null)
            {
                character.TriggerHappy();
            }

            var purchasedItems = argReply.GetPurchasedItems();
            for (int i = 0; i < purchasedItems.Count; i++)
            {
                var purchasedItem = purchasedItems[i];
                FurnitureItem furnitureItem = null;
                StaticDataManager.Instance.FurnitureItemDict.TryGetValue(purchasedItem.referenceId, out furnitureItem);
                if (furnitureItem != null)
                {
                    ItemCategory itemCategory = null;
                    StaticDataManager.Instance.ItemCategory.TryGetValue((int)furnitureItem.itemCategoryId, out itemCategory);
                    if (itemCategory != null)
                    {
                        String itemName = furnitureItem.displayName;
                        String itemSubCategory = string.Empty;
                        String itemCategoryString = itemCategory.name;
                        ItemCategory itemParentCategory = null;
                        StaticDataManager.Instance.ItemCategory.TryGetValue((int)itemCategory.parentId, out itemParentCategory);
                        if (itemParentCategory != null)
                        {
                            itemSubCategory = itemParentCategory.name;
                        }

                        // Spending is logged in each currency with a nonzero price. The parent
                        // category name is used as the subcategory, and it stays empty when the
                        // category has no parent entry.
                        if (furnitureItem.hardCurrencyValue > 0)
                        {
                            WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, itemName, (int)furnitureItem.hardCurrencyValue,
                                itemSubCategory, itemCategoryString);
                        }

                        if (furnitureItem.softCurrencyValue > 0)
                        {
                            WELBEREXGameManager.Instance.LogSCExpenditure(string.Empty, itemName, (int)furnitureItem.softCurrencyValue,
                                itemSubCategory, itemCategoryString);
                        }
                    }
                }
            }
        }
        else if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.InsufficientHardCurrency)
        {
            RemoveInstrumentObject();
            OfferWallMenu menu = OfferWallMenu.Create(true, Cost.Type.HardCurrency);

            MenuManager.Instance.OpenMenu(menu);
            WELBEREXGameManager.Instance.LogItemRecommendation();
        }
        else if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.InsufficientSoftCurrency)
        {
            RemoveInstrumentObject();
            OfferWallMenu menu = OfferWallMenu.Create(true, Cost.Type.SoftCurrency);

            MenuManager.Instance.OpenMenu(menu);
            WELBEREXGameManager.Instance.LogItemRecommendation();
        }
        else if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.ItemNotFound)
        {
            return;
        }
    }

    // This function checks if the instrument item that the player is is currently trying to purchase
    // has already been purchased. Returns false if it cannot find it
    private bool IsItemOwned(FurnitureItem furnitureItem)
    {
        // Ownership is decided by texture bundle id, not item id, so a different furniture item
        // that shares a bundle with an owned one counts as owned.
        SinglePlaceableItemSet spis = GetSpis4CurrentBubble();
        for (int i = 0; i < spis.Items.Count; i++)
        {
            FurnitureItem purchasedItem = null;
            if (StaticDataManager.Instance.FurnitureItemDict.TryGetValue(spis.Items[i].referenceId, out purchasedItem))
            {
                if (furnitureItem.textureBundle.id == purchasedItem.textureBundle.id)
                {
                    return true;
                }
            }
            else //this case shouldn't happen since we are getting data from furniture item dictionary in the first place.
            {
                gtLogger.LogError("instrument does not exist in the furnitureitemdict");
            }
        }
        return false;
    }

    /// <summary>
    /// Finds the player's instrument set for this task's skill by comparing the skill's furniture
    /// category with the category of the set's first item. The first matching set wins, and each
    /// set is expected to hold at least one item.
    /// </summary>
    private SinglePlaceableItemSet GetSpis4CurrentBubble()
    {
        int furnitureCategory = (int)StaticDataManager.Instance.Skills[Task.Definition.SkillId].furnitureCategoryId;
        for (int i = 0; i < WELBEREXGameManager.Instance.Player.Instruments.Count; ++i)
        {
            SinglePlaceableItemSet spis = WELBEREXGameManager.Instance.Player.Instruments[i];
            if (furnitureCategory == spis.Items[0].itemCategoryId)
            {
                return spis; // spis per instrument
            }
        }
        gtLogger.LogError("No instruments were found for that category");
        return new SinglePlaceableItemSet(); // dummy spis , so not to lose other data of 'this' in case of no spis.
    }

    /// <summary>
    /// Points the instrument set's SelectedIndex at the owned item that matches the new choice,
    /// then sends an update request holding only that item.
    /// </summary>
    private void UpdateFurnitureInstrument(AppProtos.RefItem newSelectedItem)
    {
        SinglePlaceableItemSet spis = GetSpis4CurrentBubble();

        // update the spis's currently selected item
        for (int i = 0; i < spis.Items.Count; ++i)
        {
            // If no item matches, SelectedIndex keeps whatever it held before, and that item is
            // what gets sent.
            if (newSelectedItem.referenceId == spis.Items[i].referenceId)
            {
                spis.SelectedIndex = i;
                break;
            }
        }

        if (spis.SelectedIndex != -1)
        {
            RefItem selectedItem = spis.Items[spis.SelectedIndex]; // Update this one

            AppProtos.RefItem refItem = new AppProtos.RefItem { itemCategoryId = selectedItem.itemCategoryId, referenceId = selectedItem.referenceId };
            List<AppProtos.RefItem> itemList = new List<AppProtos.RefItem> { refItem };

            RestUpdateFurniture restUpdate = new RestUpdateFurniture(itemList, Task.Definition.Id, OnInstrumentUpdateSuccess, OnFurnitureUpdateFailure);
            NetworkRestCenter.Instance.Execute(restUpdate);
        }
        else
        {
            gtLogger.LogError("no furniture item is selected");
        }
    }
    /// <summary>
    /// On Success the instrument sets are replaced from the reply and the saved instrument is
    /// redrawn. ItemNotFound, ProtoResponseMappingError and any other status leave local state
    /// unchanged.
    /// </summary>
    public void OnInstrumentUpdateSuccess(RestUpdateFurniture argUpdateReply)
    {
        if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.Success)
        {
            List<SinglePlaceableItemSet> spis = new List<SinglePlaceableItemSet>();
            List<AppProtos.SinglePlaceableItemSet> serverSpis = argUpdateReply.PayloadReply.instruments;
            if (serverSpis != null)
            {
                for (int i = 0; i < serverSpis.Count; ++i)
                {
                    spis.Add(new SinglePlaceableItemSet(serverSpis[i]));
                }
            }
            WELBEREXGameManager.Instance.Player.Instruments = spis;

            ShowSavedInstrument();
        }
        else if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.ItemNotFound)
        {
            return;
        }
        else if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.ProtoResponseMappingError)
        {
            return;
        }
    }
    // Add all possible bodyitem textures to the pool of all possiblefurnitureitem textures, and return all valid prefabs
    // The problem is if the one bodyitem is referred in several furnitureitems, the other case is body items(with rectangle sizing)
    // have different furnitureitems than furnituire category. Especially vocals with microphone stand.
    // Also even though one body item has several furnitureitems, actually it seems that it is important to know which body item
    private List<FurnitureItem> GetAllCorrespondingFurniture(List<BodyItem> instrumentBodyItems, int furnitureCategoryId)
    {
        List<FurnitureItem> allInstrumentBodyItemFurnitures = new List<FurnitureItem>();
        List<FurnitureItem> allFurnitureItems = StaticDataManager.Instance.FurnitureItemDict.ValuesAsList<int, FurnitureItem>();

        for (int i = 0; i < instrumentBodyItems.Count; i++)
        {
            for (int j = 0; j < allFurnitureItems.Count; j++)
            {
                if (instrumentBodyItems[i].textureBundle.id == allFurnitureItems[j].textureBundle.id)
                {
                    allInstrumentBodyItemFurnitures.Add(allFurnitureItems[j]);
                }
            }
        }
        return allInstrumentBodyItemFurnitures;
    }

    /// <summary>
    /// Accepts only an exact category id match. Items in subcategories of the display category are
    /// not included.
    /// </summary>
    private bool IsCorrectItem(FurnitureItem currentItem, ItemCategory displayCategory)
    {
        if (displayCategory == null)
        {
            gtLogger.LogError("There is no display category!");
            return false;
        }

        if (currentItem.itemCategoryId == displayCategory.id)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs when a contact is chosen in the contacts menu. Both menus are closed before the marker
    /// check, so they close even when nothing is placed.
    /// </summary>
    public void PlaceDate(string npcId)
    {
        MenuManager.Instance.CloseMenu(ContactsMenu.Guid);
        MenuManager.Instance.CloseMenu(PhoneMenu.Guid);

        if (targetMarker == null)
        {
            return;
        }
        // The chosen contact is stored on the task before the add_contact_paid event is raised
        // with AddParam as its only parameter.
        Task.CostarId = npcId;
        gtLogger.Log("Clicked on a contact menu entry. Should try to show npc, their contactId is: " + npcId);

        WELBEREXProjectController pController = gtStaticComponent<ProjectManager>.Instance.ProjectController as WELBEREXProjectController;
        if (pController != null)
        {
            if (!pController.ContainsWorkerHelper(npcId))
            {
            }
        }

        QuestEventData eventData = new QuestEventData();

        eventData.e_eventType = AppProtos.Event.Type.add_contact_paid;

        eventData.eventParams = new List<string>();

        eventData.eventParams.Add(Task.Definition.AddParam);
        WELBEREXQuestEventHandler.QuestEvent(eventData);


        if (Task.Progress())
        {
            Task.Progressed();
        }

        // The current scene is reloaded by name, so the placed contact appears through a fresh
        // scene load rather than being spawned here.
        gtGameManager.StartSceneTransition(Application.loadedLevelName);
    }

    /// <summary>
    /// Runs when the friend picker returns a choice. It records analytics, sends any queued task
    /// clicks and asks the server to place the contact in the active project's slot for this task.
    /// </summary>
    public void PlaceFriend(UserPublicData user, bool isNpc)
    {
        if (targetMarker == null)
        {
            gtLogger.LogWarning("trying to place a friend on a null marker");
            return;
        }

        if (user != null)
        {
            WELBEREXAnalyticsManager.Instance.AddCostar(Int32.Parse(user.userId));
        }

        gtStaticComponent<gtTaskManager>.Instance.SendTaskClickedBatch();
        
        // The displayed project task rewards are cleared before the request goes out.
        // PlaceFriendSuccess fills them again from the server's reply.
        gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards(new List<DisplayedTask>(), gtTaskManager.DisplayedTaskType.ProjectTasks);
        int project_id = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.projectDef.projectId;

        RestContactPlace restPlaceContact = null;

        restPlaceContact = new RestContactPlace(user.userId,
            project_id, Task.Definition.Id, isNpc, PlaceFriendSuccess, PlaceFriendFailure
            );
        if (restPlaceContact != null)
        {
            NetworkRestCenter.Instance.Execute(restPlaceContact);
        }

    }

    /// <summary>
    /// On Success the reply's rewards are shown, the costar is stored on the task and saved on the
    /// project controller, and the task advances. Every other status only logs.
    /// </summary>
    public void PlaceFriendSuccess(PlaceContactResponse response)
    {
        switch (response.status)
        {
            case PlaceContactResponse.Status.Success:
                {
                    gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards(response.displayedTasks, gtTaskManager.DisplayedTaskType.ProjectTasks);

                    gtLogger.Log("Clicked on a friend picker entry. Should try to show npc, their index is: " + response.costar.contactId);
                    Task.CostarId = response.costar.contactId;

                    WELBEREXProjectController pController = gtStaticComponent<ProjectManager>.Instance.ProjectController as WELBEREXProjectController;
                    if (pController != null)
                    {
                        // The costar is spawned at the marker only when it was not already in the
                        // controller's list. Because of this check, a repeated reply does not
                        // spawn a second character.
                        if (pController.spawnWorkerHelperCostars != null && !pController.spawnWorkerHelperCostars.Contains(response.costar))
                        {
                            pController.spawnWorkerHelperCostars.Add(response.costar);
                            ShowAndSetupSavedFriends(response.costar.contactId);
                        }
                    }
                    else
                    {
                        gtLogger.LogError("project controller is null. Spawned worker helper costar wasn't saved.");
                    }
                    if (Task.Progress())
                    {
                        Task.Progressed();
                    }

                    break;
                }

            case PlaceContactResponse.Status.ProtoResponseMappingError:
            case PlaceContactResponse.Status.ContactDoesNotHaveRequiredSkill:
            case PlaceContactResponse.Status.ProjectNotActive:
            case PlaceContactResponse.Status.ProjectNotFound:
            case PlaceContactResponse.Status.InvalidTaskId:
            case PlaceContactResponse.Status.ProjectHasNoSlotForChosenSkill:
            case PlaceContactResponse.Status.ContactIsNotInContactList:
            default:
                {
                    gtLogger.LogError("Place Friend Failed due to error: " + response.status);
                    break;
                }

        }
    }

    public void PlaceFriendFailure(Error error)
    {
        gtLogger.LogError("RestPlaceNpc returned with a failure. Error msg: " + error.message);
    }

    /// <summary>
    /// Builds a parameterless delegate that calls the named method on this bubble.
    /// </summary>
    private EventDelegate CreateCurrencyPopupCB(string argMethodName)
    {
        EventDelegate del = new EventDelegate();
        del.target = this;
        del.methodName = argMethodName;
        return del;
    }

    private TwoDecisionBox _insufficientCurrencyPopup;

    /// <summary>
    /// Stores the previewed item and its button, then draws that item at the marker. The button's
    /// loading state is cleared in OnFurnitureDownloaded once the texture arrives.
    /// </summary>
    public void PreviewFurnitureCustomization(BtnAddFurniture argBtn)
    {
        if (targetMarker == null)
        {
            return;
        }

        _selectedFurnitureItem = (FurnitureItem)argBtn.Item;
        _currentLoading = argBtn;

        ShowSavedFurniture(_selectedFurnitureItem.id);
    }
    public void PreviewInstrumentCustomization(BtnAddInstrument argBtn)
    {
        if (targetMarker == null)
        {
            return;
        }
        _selectedFurnitureItem = (FurnitureItem)argBtn.Item;
        _currLoadingInstrument = argBtn;
        ShowSavedFurniture(_selectedFurnitureItem.id);
    }
    /// <summary>
    /// Undoes an instrument preview and clears _selectedFurnitureItem. It acts only when a preview
    /// is active and the instrument set's SelectedIndex is within range.
    /// </summary>
    public void RemoveInstrumentObject()
    {
        SinglePlaceableItemSet spis = GetSpis4CurrentBubble();
        RefItem item = null;

        if (spis.SelectedIndex >= 0 && spis.SelectedIndex < spis.Items.Count)
        {
            item = spis.Items[spis.SelectedIndex];

            if (_selectedFurnitureItem != null)
            {
                // An empty saved slot means the preview was of a new purchase: the preview object
                // is destroyed if it exists, otherwise its pending download is cancelled.
                if (item == null) // new purchase
                {
                    if (_cachedFurnitureObject != null)
                    {
                        GameObject.Destroy(_cachedFurnitureObject);
                    }
                    else
                    {
                        ImageCacheManager.Instance.RemoveRequest(OnFurnitureDownloaded);
                    }
                }
                else if (item.referenceId != _selectedFurnitureItem.id) // currently selected item before preview.
                {
                    ImageCacheManager.Instance.RemoveRequest(OnFurnitureDownloaded);

                    // restore the selected item before preview.
                    StaticDataManager.Instance.FurnitureItemDict.TryGetValue(item.referenceId, out _selectedFurnitureItem);
                    ShowSavedFurniture((uint)item.referenceId);
                }
                _selectedFurnitureItem = null;
            }
        }
    }
    /// <summary>
    /// Same revert steps as RemoveInstrumentObject, but the saved item comes from the scene
    /// inventory entry whose PlacementButtonId equals this task's id. If several entries match, the
    /// last one is used.
    /// </summary>
    public void RemoveFurnitureObject()
    {
        RefItem refItem = null;
        for (int i = 0; i < WELBEREXGameManager.Instance.Player.SceneInventory.Count; ++i)
        {
            if (WELBEREXGameManager.Instance.Player.SceneInventory[i].PlacementButtonId == Task.Definition.Id)
            {
                refItem = WELBEREXGameManager.Instance.Player.SceneInventory[i].getSelectedItem();
            }
        }

        if (_selectedFurnitureItem != null)
        {
            if (refItem == null) // new purchase
            {
                if (_cachedFurnitureObject != null)
                {
                    GameObject.Destroy(_cachedFurnitureObject);
                }
                else
                {
                    ImageCacheManager.Instance.RemoveRequest(OnFurnitureDownloaded);
                }
            }
            else if (refItem.referenceId != _selectedFurnitureItem.id) // currently selected item before preview.
            {
                ImageCacheManager.Instance.RemoveRequest(OnFurnitureDownloaded);

                // restore the selected item before preview.
                StaticDataManager.Instance.FurnitureItemDict.TryGetValue(refItem.referenceId, out _selectedFurnitureItem);
                ShowSavedFurniture((uint)refItem.referenceId);
            }
            _selectedFurnitureItem = null;
        }
    }
   
    /// <summary>
    /// 1. call purchase 2. if success call update 
    /// </summary>
    private void PurchaseFurniture()
    {
        AppProtos.RefItem refItem = new AppProtos.RefItem { referenceId = (int)_selectedFurnitureItem.id, itemCategoryId = (int)_selectedFurnitureItem.itemCategoryId };
        List<AppProtos.RefItem> itemList = new List<AppProtos.RefItem>();
        itemList.Add(refItem);
        bool isOwned = WELBEREXUtilities.IsOwned(refItem.referenceId);
        if (!isOwned)
        {
            if (CanAffordFurniture(refItem.referenceId))
            {
                if (refItem != null)
                {
                    WELBEREXAnalyticsManager.Instance.PurchaseFurniture(refItem.referenceId);
                }
                RestPurchaseFurniture restPurchase = new RestPurchaseFurniture(itemList, Task.Definition.Id, OnFurniturePurchaseSuccess, OnFurniturePurchaseFailure);
                NetworkRestCenter.Instance.Execute(restPurchase);
            }
            else
            {
                RemoveFurnitureObject();
                OfferWallMenu menu;

                // The offer wall opens for hard currency whenever the item has any hard price,
                // which matches the precedence in CanAffordFurniture.
                if (StaticDataManager.Instance.FurnitureItemDict[refItem.referenceId].hardCurrencyValue != 0)
                {
                    menu = OfferWallMenu.Create(true, Cost.Type.HardCurrency);
                }
                else
                {
                    menu = OfferWallMenu.Create(true, Cost.Type.SoftCurrency);
                }

                MenuManager.Instance.OpenMenu(menu);
                WELBEREXGameManager.Instance.LogItemRecommendation();
            }
        }
        else
        {
            RestUpdateFurniture restUpdate = new RestUpdateFurniture(itemList, Task.Definition.Id, OnFurnitureUpdateSuccess, OnFurnitureUpdateFailure);
            NetworkRestCenter.Instance.Execute(restUpdate);
        }

        // The equip event is logged after whichever request or menu the branches above chose,
        // before any server reply arrives.
        FurnitureItem purchasedItem = null;
        StaticDataManager.Instance.FurnitureItemDict.TryGetValue(refItem.referenceId, out purchasedItem);
        if (purchasedItem != null)
        {
            ItemCategory itemCategory = null;
            StaticDataManager.Instance.ItemCategory.TryGetValue((int)purchasedItem.itemCategoryId, out itemCategory);
            if (itemCategory != null)
            {
                String itemName = purchasedItem.displayName;
                String itemSubCategory = string.Empty;
                String itemCategoryString = itemCategory.name;
                ItemCategory itemParentCategory = null;
                StaticDataManager.Instance.ItemCategory.TryGetValue((int)itemCategory.parentId, out itemParentCategory);
                if (itemParentCategory != null)
                {
                    itemSubCategory = itemParentCategory.name;
                }
                WELBEREXGameManager.Instance.LogItemEquip("Furniture", itemName,
                    itemSubCategory, itemCategoryString);
            }
        }
    }

    /// <summary>
    /// On Success the balances are set from the reply and the scene inventory is rebuilt from
    /// locationInventory. Unlike instruments, the marker is not redrawn here. Statuses not listed
    /// here trip an assertion.
    /// </summary>
    private void OnFurniturePurchaseSuccess(RestPurchaseFurniture argReply)
    {
        if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.Success)
        {
            WELBEREXGameManager.Instance.SpendCostFinalAmount(Cost.Type.SoftCurrency, argReply.PayloadReply.softCurrencyBalance);
            WELBEREXGameManager.Instance.SpendCostFinalAmount(Cost.Type.HardCurrency, argReply.PayloadReply.hardCurrencyBalance);

            WELBEREXUtilities.ParseSceneInventory(argReply.PayloadReply.locationInventory);

            GenericCharController character = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
            if (character != null)
            {
                character.TriggerHappy();
            }

            var purchasedItems = argReply.GetPurchasedItems();
            for (int i = 0; i < purchasedItems.Count; i++)
            {
                var purchasedItem = purchasedItems[i];
                FurnitureItem furnitureItem = null;
                StaticDataManager.Instance.FurnitureItemDict.TryGetValue(purchasedItem.referenceId, out furnitureItem);
                if (furnitureItem != null)
                {
                    ItemCategory itemCategory = null;
                    StaticDataManager.Instance.ItemCategory.TryGetValue((int)furnitureItem.itemCategoryId, out itemCategory);
                    if (itemCategory != null)
                    {
                        String itemName = furnitureItem.displayName;
                        String itemSubCategory = string.Empty;
                        String itemCategoryString = itemCategory.name;
                        ItemCategory itemParentCategory = null;
                        StaticDataManager.Instance.ItemCategory.TryGetValue((int)itemCategory.parentId, out itemParentCategory);
                        if (itemParentCategory != null)
                        {
                            itemSubCategory = itemParentCategory.name;
                        }

                        if (furnitureItem.hardCurrencyValue > 0)
                        {
                            WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, itemName, (int)furnitureItem.hardCurrencyValue,
                                itemSubCategory, itemCategoryString);
                        }

                        if (furnitureItem.softCurrencyValue > 0)
                        {
                            WELBEREXGameManager.Instance.LogSCExpenditure(string.Empty, itemName, (int)furnitureItem.softCurrencyValue,
                                itemSubCategory, itemCategoryString);
                        }
                    }
                }
            }
        }
        else if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.InsufficientHardCurrency)
        {
            RemoveFurnitureObject();
            OfferWallMenu menu = OfferWallMenu.Create(true, Cost.Type.HardCurrency);

            MenuManager.Instance.OpenMenu(menu);
            WELBEREXGameManager.Instance.LogItemRecommendation();
        }
        else if (argReply.PayloadReply.status == FurniturePurchaseResponse.Status.InsufficientSoftCurrency)
        {
            RemoveFurnitureObject();
            OfferWallMenu menu = OfferWallMenu.Create(true, Cost.Type.SoftCurrency);

            MenuManager.Instance.OpenMenu(menu);
            WELBEREXGameManager.Instance.LogItemRecommendation();
        }
        else
        {
            CIEDebug.Assert(false, string.Format("RestPurchaseFurniture: Unrecognized response '{0}'", argReply.PayloadReply.status.ToString()));

        }
    }

    /// <summary>
    /// A nonzero hard price is the only price checked, even when a soft price is also set. For
    /// example, hard 0 and soft 50 with 40 soft coins gives false. Items with both prices at 0 are
    /// free, and an unknown id gives false.
    /// </summary>
    private bool CanAffordFurniture(int furnitureRefId)
    {
        FurnitureItem item = null;
        if (StaticDataManager.Instance.FurnitureItemDict.TryGetValue(furnitureRefId, out item))
        {
            if (item.hardCurrencyValue != 0)
            {
                if (WELBEREXGameManager.Instance.Player.CurHardCurrency >= item.hardCurrencyValue)
                {
                    return true;
                }
            }
            else if (item.softCurrencyValue != 0)
            {
                if (WELBEREXGameManager.Instance.Player.CurSoftCurrency >= item.softCurrencyValue)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Closes the insufficient-currency notification if one is held. Nothing else here sets
    /// _insufficientCurrencyPopup.
    /// </summary>
    private void OnCloseCurrencyPopup()
    {
        if (_insufficientCurrencyPopup != null)
        {
            NotificationManager.Instance.CloseNotification(_insufficientCurrencyPopup);
        }
    }

    /// <summary>
    /// Rebuilds the scene inventory on Success. ItemNotFound, ProtoResponseMappingError and any
    /// other status change nothing.
    /// </summary>
    private void OnFurnitureUpdateSuccess(RestUpdateFurniture argUpdateReply)
    {
        if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.Success)
        {
            WELBEREXUtilities.ParseSceneInventory(argUpdateReply.PayloadReply.locationInventory);
        }
        else if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.ItemNotFound)
        {
            return;
        }
        else if (argUpdateReply.PayloadReply.status == FurnitureStateUpdateResponse.Status.ProtoResponseMappingError)
        {
            return;
        }
    }

    private void OnFurnitureUpdateFailure(AppProtos.Error argError)
    {
        gtLogger.LogError("Furniture Update Failed : " + argError.message.ToString());
    }

    private void OnFurniturePurchaseFailure(AppProtos.Error argError)
    {
        gtLogger.LogError(argError.message.ToString());
    }
  
    /// <summary>
    /// Advances the task and reloads the current scene when a marker exists. The item id is not
    /// read. PlaceInstrumentCustomization below follows the same steps.
    /// </summary>
    public void PlaceFurnitureCustomization(uint itemId)
    {
        if (targetMarker == null)
        {
            return;
        }


        if (Task.Progress())
        {
            Task.Progressed();
        }



        gtGameManager.StartSceneTransition(Application.loadedLevelName);
    }

    public void PlaceInstrumentCustomization(uint itemId)
    {
        if (targetMarker == null)
        {
            return;
        }


        if (Task.Progress())
        {
            Task.Progressed();
        }

        gtGameManager.StartSceneTransition(Application.loadedLevelName);
    }

    /// <summary>
    /// Draws the item at the selected index of this skill's instrument set. An index of -1, which
    /// is also what the empty fallback set may hold, means nothing is selected, and only an error
    /// is logged.
    /// </summary>
    public void ShowSavedInstrument()
    {
        SinglePlaceableItemSet spis = GetSpis4CurrentBubble();

        if (spis.SelectedIndex != -1)
        {
            RefItem item = spis.Items[spis.SelectedIndex];
            ShowSavedFurniture((uint)item.referenceId);
        }
        else
        {
            gtLogger.LogError("no furniture item was selected. The selectedindex is -1");
        }
    }
    /// <summary>
    /// Keeps at most one preview object at the marker: the previous one is destroyed before the new
    /// item's texture is requested. Drawing finishes later in OnFurnitureDownloaded.
    /// </summary>
    public void ShowSavedFurniture(uint argFurnitureId)
    {
        if (targetMarker != null)
        {
            if (_cachedFurnitureObject != null)
            {
                Destroy(_cachedFurnitureObject);
                _cachedFurnitureObject = null;
                cachedFurnitureItem = null;
            }

            // TryGetValue writes cachedFurnitureItem even on a miss, setting it to null, and that
            // value is what OnFurnitureDownloaded later reads.
            if (StaticDataManager.Instance.FurnitureItemDict.TryGetValue((int)argFurnitureId, out cachedFurnitureItem))
            {
                CIEDebug.Assert(cachedFurnitureItem.textureBundle != null, string.Format("[Furniture id '{0}' '{1}'] No texture bundle set", cachedFurnitureItem.id, cachedFurnitureItem.displayName));
                if (cachedFurnitureItem.textureBundle != null)
                {
                    CIEDebug.Assert(cachedFurnitureItem.textureBundle.textures.Count == 1, string.Format("[Furniture id '{0}' '{1}'] Furnitures need exactly one texture in the texture bundle. TextureBundleId '{2}'", cachedFurnitureItem.id, cachedFurnitureItem.displayName, cachedFurnitureItem.textureBundle.id));
                    if (cachedFurnitureItem.textureBundle.textures.Count > 0)
                    {
                        var texture = cachedFurnitureItem.textureBundle.textures[0];
                        // The cache key is the image URL with "bodyItem" replaced by "furniture",
                        // while the download itself uses the unchanged URL appended to
                        // AssetBaseUrl.
                        var filePath = texture.imageUrl.Replace("bodyItem", "furniture");

                        // Selection colliders on any open picker are switched off until
                        // OnFurnitureDownloaded switches them back on, so the pickers ignore
                        // further selections while a texture is loading.
                        if (furnPicker != null)
                            furnPicker.EnableSelectionColliders(false);

                        if (instrumentPicker != null)
                            instrumentPicker.EnableSelectionColliders(false);

                        ImageCacheManager.Instance.GetImage(
                        filePath,
                        (int)texture.version,
                        StaticDataManager.Instance.AssetBaseUrl + texture.imageUrl, OnFurnitureDownloaded, ImageCacheManager.CacheMode.BUNDLE, false, cachedFurnitureItem);
                    }
                }
            }
        }
        else
        {
            gtLogger.LogWarning("The target market where u are trying to show the furniture is null");
        }
    }

    /// <summary>
    /// Cancels any pending texture request, so the cache manager does not call back into a
    /// destroyed bubble.
    /// </summary>
    private void OnDestroy()
    {
        ImageCacheManager.Instance.RemoveRequest(OnFurnitureDownloaded);
    }

    /// <summary>
    /// On success it builds a GameObject named after the cached item, holding a pixel-perfect
    /// UITexture, attaches it to the target marker and shifts it by the texture's offsets. On
    /// failure it logs and passes the data to the image error handler with this same callback.
    /// </summary>
    public void OnFurnitureDownloaded(ImageCacheManager.ImageCacheData cacheData)
    {
        if (cacheData.texture != null)
        {

            CIEDebug.Assert(cachedFurnitureItem != null, "expecting a valid furniture item");
            _cachedFurnitureObject = new GameObject();
            _cachedFurnitureObject.name = cachedFurnitureItem.displayName;

            UITexture uiTex = _cachedFurnitureObject.AddComponent<UITexture>();
            uiTex.mainTexture = cacheData.texture;
            uiTex.MakePixelPerfect();

            // Skill ids above 4 fall outside the instrument range and are drawn at double size, so
            // a 64 by 32 texture becomes 128 by 64.
            if (Task.Definition.SkillId > 4)
            {
                uiTex.width = uiTex.width * 2;
                uiTex.height = uiTex.height * 2;
            }

            WELBEREXUtilities.AttachNguiToMarker(uiTex, targetMarker, true, 0, true);
            var tex = cachedFurnitureItem.textureBundle.textures[0];

            // The offset is applied after attaching, so it is relative to the marker.
            _cachedFurnitureObject.transform.localPosition = new Vector3(tex.offsetX, tex.offsetY, 0);

            if (_currentLoading != null)
            {
                _currentLoading.SetLoading(false);
            }
            if (_currLoadingInstrument != null)
            {
                _currLoadingInstrument.SetLoading(false);
            }
        }
        else
        {
            FurnitureItem item = cacheData.data as FurnitureItem;
            if (item != null)
            {
                gtLogger.LogError(string.Format("[Furniture id '{0}' '{1}'] Download error '{2}' downloading from url '{3}'. TextureBundleId '{4}', TextureId '{5}'", item.id, item.displayName, cacheData.error, cacheData.url, item.textureBundle.id, item.textureBundle.textures[0].id));
            }
            else
            {
                gtLogger.LogError(string.Format("[Furniture] Download error '{0}' downloading from url '{1}'", cacheData.error, cacheData.url));
            }

            ImageErrorHandler.Instance.HandleError(cacheData, OnFurnitureDownloaded, ImageCacheManager.CacheMode.BUNDLE, false);
        }

        // Colliders are switched back on after both success and failure, pairing with the
        // switch-off in ShowSavedFurniture.
        if (instrumentPicker != null)
            instrumentPicker.EnableSelectionColliders(true);

        if (furnPicker != null)
            furnPicker.EnableSelectionColliders(true);
    }

    /// <summary>
    /// Shows or hides every instrument placement task whose skill id equals skillId.
    /// </summary>
    private static void TurnOnOffInstrumentMarker(int skillId, bool turnOn)
    {
        for (int i = 0; i < gtStaticComponent<gtTaskManager>.Instance.InstrumentPlacementTasks.Count; i++)
        {
            if (gtStaticComponent<gtTaskManager>.Instance.InstrumentPlacementTasks[i].Definition.SkillId == skillId)
            {
                gtStaticComponent<gtTaskManager>.Instance.InstrumentPlacementTasks[i].SetActive(turnOn);
            }
        }
    }


    
    /// <summary>
    /// Spawns or reuses the costar character at the target marker for an instrument skill, gives it
    /// the skill's instrument, plays the skill's animation and records it on the project
    /// controller. It does nothing for skills outside 1 to 4 or when the NPC or marker is missing.
    /// </summary>
    public void ShowAndSetupSavedFriends(string contactID)
    {
        //We use two methods to get friends (one is through NPC's and the other is through User's). 
        //Because of this, we need to first check whether the contactId is an integer or not. Npc Id's are integers, User ID's are strings
        bool NpcFlag = false;
        int id;
        Npc theNpc = null;
        if (int.TryParse(contactID, out id))
        {
            theNpc = NpcSkinApplier.GetNPCFromStaticData(id);
            NpcFlag = true;
        }
        else
        {
            theNpc = NpcSkinApplier.GetUserNPC(contactID);
            NpcFlag = false; 
        }

        if ( (theNpc != null) && (targetMarker != null) )
        {
            if ((Task.Definition.SkillId >= (int)SkillTypes.Vocals) && (Task.Definition.SkillId <= (int)SkillTypes.Keyboard))
            {
                // Keyboard costars get no instrument added to the NPC data. The other three skills
                // have theirs attached before the character is built.
                if (Task.Definition.SkillId != (int)SkillTypes.Keyboard)
                {
                    Skill skill = StaticDataManager.Instance.Skills[Task.Definition.SkillId];
                    NpcSkinApplier.AddInstrument2NPC(skill, ref theNpc);
                }

                // A character already under the marker is reused, so a second call does not spawn
                // a duplicate.
                NpcSkinApplier appliedSkin = targetMarker.GetComponentInChildren<NpcSkinApplier>();
                if (appliedSkin == null)
                {
                    GameObject go = CharacterSkinApplier.InstantiateNPCMechAnimCharacter(theNpc);
                    if (go != null)
                    {
                        appliedSkin = go.GetComponentInChildren<NpcSkinApplier>();
                    }
                }

                if (appliedSkin != null)
                {
                    // Setting transform.parent keeps the world transform, which would change the
                    // local scale under the marker, so the scale is saved first and restored after
                    // reparenting.
                    Vector3 scale = appliedSkin.transform.localScale;
                    appliedSkin.transform.parent = targetMarker.transform;
                    appliedSkin.transform.localScale = scale;
                    appliedSkin.transform.localPosition = Vector3.zero;

                    // The whole character is moved to the marker's layer, so it is drawn by
                    // whichever camera renders that layer.
                    WELBEREXUtilities.SetLayerRecursively(appliedSkin.gameObject, targetMarker.gameObject.layer);

                    // A numeric contact id starts the skin from static NPC data by that id. A user
                    // id starts it from the NPC built for that user.
                    if (NpcFlag)
                    {
                        appliedSkin.Init(id);
                    }
                    else 
                    {
                        appliedSkin.Init(theNpc);
                    }

                

                    GenericCharController controller = appliedSkin.GetComponent<GenericCharController>();
                    controller.TriggerAnimFromSkillId(Task.Definition.SkillId);

                    //Saving the worker helper to the proj controller's list to be able to disable them when finishing.
                    WELBEREXProjectController pController = gtStaticComponent<ProjectManager>.Instance.ProjectController as WELBEREXProjectController;
                    if (pController != null)
                    {
                        if (!pController.SpawnedCostars.Contains(appliedSkin.gameObject))
                        {
                            pController.SpawnedCostars.Add(appliedSkin.gameObject);
                        }
                    }
                    else
                    {
                        gtLogger.LogError("proj controller is null or spawned costars already contains this costar");
                    }
                


                    // The task is hidden once the costar is in place, so the slot no longer offers
                    // its add bubble.
                    Task.SetActive(false);
                }
                else
                {
                    gtLogger.LogError("null costar instance.");
                }
            }
        }
    }


    // UI Fields
    private UIButton taskBubbleButton;

    /// <summary>
    /// Set in Init from AddType and read by OnClick. None means no action.
    /// </summary>
    private EAddButtonTypes buttonType;

    /// <summary>
    /// The scene marker that placed items and characters attach to. Most placement and preview
    /// methods return early or only log while it is null.
    /// </summary>
    private pellaNo.Objects.Marker targetMarker;

    /// <summary>
    /// The item whose texture is being requested or shown. OnFurnitureDownloaded reads its name and
    /// texture offsets.
    /// </summary>
    private FurnitureItem cachedFurnitureItem;
    /// <summary>
    /// The single preview object under the marker. ShowSavedFurniture destroys it before drawing
    /// another item.
    /// </summary>
    private GameObject _cachedFurnitureObject;

    /// <summary>
    /// The item currently previewed. PurchaseFurniture reads it, and the Remove methods clear it
    /// after reverting.
    /// </summary>
    private FurnitureItem _selectedFurnitureItem;
    /// <summary>
    /// Picker buttons whose loading state is cleared when a download succeeds.
    /// </summary>
    private BtnAddFurniture _currentLoading;
    private BtnAddInstrument _currLoadingInstrument;

    
    /// <summary>
    /// Non-null only while the matching picker is open. Each close handler destroys its picker and
    /// sets the field back to null.
    /// </summary>
    private FurniturePicker furnPicker;
    private InstrumentPicker instrumentPicker;
    private enum EAddButtonTypes
    {
        None,
        Friend,
        Date,
        MusicVideo,
        Concert,
        Party,
        Furniture,
        Instrument,
        Prop
    }
}
