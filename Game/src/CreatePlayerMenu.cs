/*
 * Collects a new player's name and gender and hands them to a caller's EventDelegate. Create
 * builds one instance under the UI menu root, or returns the one already registered, and Init
 * wires the toggles and the button once. Pressing the create button closes the menu, writes the
 * name and isMale into the delegate's first two parameters, then executes it.
 */
using System;
using pellaNo.Objects;
using UnityEngine;

public class CreatePlayerMenu : Menu
{
    public static readonly Guid Guid = Guid.NewGuid();

    private static readonly string prefabPath = "Prefabs/UI/Menus/CreatePlayerMenu";

    [SerializeField]
    private UIButton createPlayerBtn;
    [SerializeField]
    private UIInput playerNameInput;
    [SerializeField]
    private UIToggle maleToggle; 
    [SerializeField]
    private UIToggle femaleToggle;

    private EventDelegate callback;
    /// <summary>
    /// Defaults to male. Each toggle sets it only when switched on, so switching one off leaves the
    /// value unchanged.
    /// </summary>
    private bool isMale = true;

    public static CreatePlayerMenu Create(EventDelegate playerCreatedCB)
    {
        // Don't init menu if it has already been Inited.  Allow new creation if first time.
        CreatePlayerMenu menu = (CreatePlayerMenu) MenuManager.Instance.GetMenu(Guid);

        // An existing menu keeps the delegate from its first creation.
        if (menu)
        {
            return menu;
        }
		
        // Instantiate Menu
        CreatePlayerMenu prefab = (CreatePlayerMenu) Resources.Load(prefabPath, typeof(CreatePlayerMenu));

        if (!prefab)
        {
            return null;
        }
		
        menu = (CreatePlayerMenu) Instantiate(prefab);
        menu.transform.parent = UiManager.Instance.MenuRoot;
        menu.transform.localScale = Vector3.one;
        menu.Init(playerCreatedCB);
        // Stored after Init, but the button handler reads callback only on click. Through Create
        // it is the same delegate as playerCreatedCB, so the parameters set on callback are the
        // ones executed.
        menu.callback = playerCreatedCB; 

        return menu;
    }

    public void Init(EventDelegate playerCreatedCB)
    {
        if (!IsInitialized)
        {
            IsInitialized = true;
            MenuManager.Instance.RegisterMenu(this);

            EventDelegate.Add(maleToggle.onChange, () =>
            {
                if (maleToggle.value)
                {
                    isMale = true;
                }
            });
            
            EventDelegate.Add(femaleToggle.onChange, () =>
            {
                if (femaleToggle.value)
                {
                    isMale = false;
                }
            });

            EventDelegate.Add(createPlayerBtn.onClick, () =>
            {
                MenuManager.Instance.CloseMenu(this);
                callback.parameters[0].value = playerNameInput.value;
                callback.parameters[1].value = isMale;
                playerCreatedCB.Execute();
            });
        }
    }
	
    public override bool Open()
    {
        // The active state changes only when the base menu accepts the transition.
        if (base.Open())
        {
            gameObject.SetActive(true);
            return true;
        }
        return false;
    }
	
    public override bool Close()
    {
        if (base.Close())
        {
            gameObject.SetActive(false);
            return true;
        }
        return false;
    }

    public override bool UnPause()
    {
        if (base.UnPause())
        {
            gameObject.SetActive(true);
            return true;
        }
        return false;
    }
	
    public override bool Pause()
    {
        if (base.Pause())
        {
            gameObject.SetActive(false);
            return true;
        }

        return false;
    }

    public override Guid GetGuid()
    {
        return Guid;
    }
}
