/*
 * Shows the phone's contact list as a sub-menu of the phone menu, with one tab for NPC contacts
 * and one for friends. Create builds or reuses a single registered instance, and Init starts one
 * asynchronous fetch of both lists. The gettingFriends flag makes list building wait until that
 * fetch has filled npcList and friendList. Each tab rebuilds the grid in a coroutine that reuses,
 * adds or destroys BtnContact buttons. A tapped contact either feeds its user id to the caller's
 * callback or, with no callback, opens a contact info menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AppProtos;
using pellaNo.Objects;
using UnityEngine;

public class ContactsMenu : Menu
{
    /// <summary>
    /// A fresh value each run, used by MenuManager as the key that lets Create find an already
    /// registered instance.
    /// </summary>
    public static readonly Guid Guid = Guid.NewGuid();
    private static readonly string prefabPath = "Prefabs/UI/Menus/ContactsMenu";

    [SerializeField]
    private BtnContact		contactPrefab;
    [SerializeField]
    private UIPanel			gridPanel; 
    [SerializeField]
    private UIGrid			grid; 
    [SerializeField]
    private UIButton		allContactsBtn;
    [SerializeField]
    private UISprite		allContactsBtnBgImg;
    [SerializeField]
    private UILabel			allContactsBtnText;
    [SerializeField]
    private UIButton		friendsBtn;
    [SerializeField]
    private UISprite		friendsBtnBgImg; 
    [SerializeField]
    private UILabel			friendsBtnText;
    
    /// <summary>
    /// Buttons now in the grid, in display order. Rebuilds reuse them by index, so every created or
    /// destroyed button must also be added to or removed from here.
    /// </summary>
    private List<BtnContact>	contactsList		= new List<BtnContact>();
    private List<UserPublicData>	npcList;
    private List<UserPublicData>	friendList;
    private EventDelegate		callback;
    /// <summary>
    /// True from the start of the fetch until its callback has copied both lists; rebuild
    /// coroutines wait on it.
    /// </summary>
    private bool				gettingFriends;

    public static ContactsMenu Create(EventDelegate callback)
    {
        // Don't init menu if it has already been Inited.  Allow new creation if first time.
        ContactsMenu menu = (ContactsMenu)MenuManager.Instance.GetMenu(Guid);

        // An existing menu is returned as is, so the callback argument is not applied to it.
        if (menu)
        {
            return menu;
        }
		
        // Instantiate Menu
        ContactsMenu prefab = (ContactsMenu)Resources.Load(prefabPath, typeof(ContactsMenu));
		
        if (!prefab)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }
		
        menu = (ContactsMenu)Instantiate(prefab);
        PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu)
        {
            menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
            menu.transform.localScale = Vector3.one;
            menu.transform.localPosition = Vector3.zero;
            menu.transform.localRotation = Quaternion.identity;
        }
        else
        {
            gtLogger.LogError("Couldn't find phone menu. It should exist!");
        }
        menu.Init();
        menu.callback = callback;
		
        return menu;
    }

    public void Init()
    {
        if (!IsInitialized)
        {
            MenuManager.Instance.RegisterMenu(this);
            // The menu starts hidden until Open, but the fetch starts here, so it runs even while
            // the menu is closed.
            gameObject.SetActive(false);
            bodyLabel.cachedGameObject.SetActive(false);
            SetupContacts();
            IsInitialized = true;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        EventDelegate.Add(backBtn.onClick, new EventDelegate.Callback(delegate()
        {
            MenuManager.Instance.CloseMenu(this);
            Destroy();
        }));
        EventDelegate.Add(allContactsBtn.onClick, AllContactsBtnClicked);
        EventDelegate.Add(friendsBtn.onClick, FriendBtnClicked);
    }
	
    public override bool Open()
    {
        base.Open();
        gameObject.SetActive(true);
        UIPanel panel = GetComponent<UIPanel>();

        if (panel)
        {	
            // Puts the scrolling grid panel one depth above this menu's panel, e.g. menu depth 4
            // gives grid depth 5, so contacts draw over the menu.
            gridPanel.depth = panel.depth + 1;
        }

        PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu)
        {
            phoneMenu.PushSubMenu(this);
        }
        // While the fetch is pending, its callback builds the NPC list itself once it finds the
        // menu open.
        if (!gettingFriends)
        {
            AllContactsBtnClicked();
        }

        return true;
    }
	
    public override bool Close()
    {
        base.Close();
        PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu.TopSubMenu == this)
        {
            phoneMenu.PopSubMenu(this);
        }
        gameObject.SetActive(false);
        return true;
    }

    public override bool Pause()
    {
        base.Pause();
        gameObject.SetActive(false);
        PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu != null)
        {
            // Pausing hides the whole phone root too; UnPause shows it again and pushes this menu
            // back onto the sub-menu stack.
            phoneMenu.Root.SetActive(false);
        }
        return true;
    }

    public override bool UnPause()
    {
        base.UnPause();
        PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu)
        {	
            phoneMenu.Root.SetActive(true);
            phoneMenu.PushSubMenu(this);
        }
        gameObject.SetActive(true);
        return true;
    }
	
    public override Guid GetGuid()
    {
        return Guid;
    }
	
    private void SetupContacts()
    {
        gettingFriends = true;
        WELBEREXGameManager.Instance.Player.GetFriends(delegate(List<UserPublicData> friends, List<UserPublicData> npcs)
        {
            friendList = new List<UserPublicData>();
            friendList.AddRange(friends);
            npcList    = new List<UserPublicData>();
            npcList.AddRange(npcs);

            // Shows the NPC tab if the menu opened during the fetch; the coroutine waits a frame
            // first, by which time gettingFriends is false.
            if (IsOpen)
	        {
	            AllContactsBtnClicked();
	        }
            gettingFriends = false;
        });
    }
	
    private void FriendBtnClicked()
    {
        // The selected tab hides its background and uses full white text; the other tab shows its
        // background and half-transparent text.
        friendsBtnBgImg.cachedGameObject.SetActive(false);
        friendsBtnText.color = Color.white;
        allContactsBtnBgImg.cachedGameObject.SetActive(true);
        allContactsBtnText.color = new Color(1, 1, 1, .490196097f);
        StartCoroutine(BuildContactList(friendList, false));
    }

    private void AllContactsBtnClicked()
    {
        allContactsBtnBgImg.cachedGameObject.SetActive(false);
        allContactsBtnText.color = Color.white;
        friendsBtnBgImg.cachedGameObject.SetActive(true);
        friendsBtnText.color = new Color(1, 1, 1, .490196097f);
        // The all contacts tab lists the NPCs, passing isNpc true into each button's delegate.
        StartCoroutine(BuildContactList(npcList, true));
    }

    private IEnumerator BuildContactList(List<UserPublicData> contactList, bool isNpcList)
    {
        yield return new WaitForEndOfFrame();

        // Both lists stay null until the fetch callback runs, so a tab chosen before then logs
        // here and leaves the grid unchanged.
        if (contactList == null)
        {
            gtLogger.LogError("contactList is null. Not sure how.");
            yield break;
        }

        while (gettingFriends)
        {
            yield return null;
        }

        if (contactList.Count == 0)
        {
            bodyLabel.cachedGameObject.SetActive(true);
        }
        else
        {
            bodyLabel.cachedGameObject.SetActive(false);
        }
        int i = 0;

        // Reuse the existing buttons for as many contacts as possible.
        for (; i < contactsList.Count && i < contactList.Count; i++)
        {
            // Reuses buttons by index. With 5 buttons and 3 contacts, buttons 0 to 2 get new
            // contacts, i ends at 3 and the else branch destroys buttons 3 and 4; with 2 buttons
            // and 4 contacts, i ends at 2 and two buttons are created.
            contactsList[i].AssignContact(contactList[i], CreateBtnDel(contactList[i], isNpcList));
            contactsList[i].transform.localPosition = Vector3.zero + new Vector3(0, 140, 0);
        }

        if (i < contactList.Count)
        {
            // old list is smaller than new list of contacts. Will just add new ones.
            for (; i < contactList.Count; i++)
            {
                // CreateContactBtn adds the new button to contactsList, so the next rebuild can
                // reuse it.
                GameObject obj = CreateContactBtn(contactList[i], isNpcList);
                grid.AddChild(obj.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
            }
        }
        else
        {
            // list is bigger than needed. We should destroy excess
            List<BtnContact> excessContacts = new List<BtnContact>();

            // Excess buttons are collected first and removed afterwards, so removing from
            // contactsList does not shift the indices this loop walks.
            for (; i < contactsList.Count; i++)
            {
                excessContacts.Add(contactsList[i]);
            }

            for (i = 0; i < excessContacts.Count; i ++)
            {
                contactsList.Remove(excessContacts[i]);
                Destroy(excessContacts[i].gameObject);
            }
        }
        grid.Reposition();
    }
	
    private GameObject CreateContactBtn(UserPublicData contact, bool isNpc)
    {
        BtnContact oFriend = (BtnContact) Instantiate(contactPrefab);
        oFriend.AssignContact(contact, CreateBtnDel(contact, isNpc));
        contactsList.Add(oFriend);
        return oFriend.gameObject;
    }

    /// <summary>
    /// Reached by name through the delegate from CreateBtnDel. With a callback the menu acts as a
    /// picker: its first parameter gets the chosen user id and the callback runs.
    /// </summary>
    private void ChosenContact(UserPublicData user, bool isNpc)
    {
        if (callback != null)
        {
            callback.parameters[0].value = user.userId;
            callback.Execute();
        }
        else
        {
            ContactInfoMenu menu = ContactInfoMenu.Create(user, Localization.Get("LOC_UI_CONTACT_INFO"), "icn_Contacts", isNpc);
            MenuManager.Instance.OpenMenu(menu);
        }	
    }
	
    private EventDelegate CreateBtnDel(UserPublicData user, bool isNpc)
    {
        // Binds ChosenContact by method name, with this user and isNpc as its two arguments, so
        // renaming it or reordering its parameters breaks every contact button.
        EventDelegate del = new EventDelegate();
        del.target = this;
        del.methodName = "ChosenContact";

        del.parameters[0].expectedType = typeof(UserPublicData);
        del.parameters[0].value = user;

        del.parameters[1].expectedType = typeof(bool);
        del.parameters[1].value = isNpc;

        return del;
    }
}
