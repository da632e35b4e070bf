// Allows navigation between rooms in the game.
using System.Collections.Generic;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.UI;
using UnityEngine;

namespace pellaNo.GameSystems
{
		// Allows navigation to various locatoins with a single button.
		public class NavigationButton : gtBehaviour
		{
			/// <summary>
			/// Scene names this button can lead to. One entry means direct travel and more than one
			/// means a choice list; `getSceneRoot` uses the first entry containing "normal".
			/// </summary>
			[HideInInspector]
			public string[] targetLocationNames;
			/// <summary>
			/// Prefab for the MULTI look; the child scan reads its name, so it must be assigned
			/// once any NavButton-tagged child does not match the normal or locked prefab names.
			/// </summary>
			public kpButton multipleOptionsButton;
			public kpButton projectButton;

			public int           sortingOrder = 0;
			public string 		 sortingLayer = "Hud";

			/// <summary>
			/// Chosen in `RefreshNavButton` in priority order: PROJECT, then LOCKED, then MULTI,
			/// then NORMAL.
			/// </summary>
			private enum ButtonTypes
			{
				PROJECT,
				LOCKED,	
				MULTI,
				NORMAL
			}

			/// <summary>
			/// When true, a MULTI button and the choice list appear even with zero or one open
			/// location, and a single valid location is not auto-selected.
			/// </summary>
			public bool 	alwaysShowLocationList = false;
			/// <summary>
			/// Persistent lock request; `SetLocked` writes here so each refresh starts from it.
			/// </summary>
			public bool 	startLocked = false;
			/// <summary>
			/// Effective lock: `startLocked`, or forced on during refresh when no location is open
			/// and the list is not always shown.
			/// </summary>
			private bool 	locked = false;
		
			/// <summary>
			/// The visual button child currently in use; `SetLocked` destroys it to force a
			/// rebuild.
			/// </summary>
			private kpButton entranceButtonFlashScene;
			private NavButtonOptions navButtonOptions = null;
			private bool		hasActiveProject=false;
			/// <summary>
			/// Index returned by `NavButtonOptions.CheckLocationForProject`; -1 means no project.
			/// It keeps its previous value when no options component is attached.
			/// </summary>
			private int 		hasActiveProjectLocationIndex = -1;
		
		private ButtonTypes buttonType;
	
		/// <summary>
		/// Locked popup; it stays set after closing, and while set no new popup is queued.
		/// </summary>
		private ConfirmationBox	_currentPopup;
		
		/// <summary>
		/// `FindObjectsOfType` returns only active instances, so inactive buttons keep their old
		/// state until their own `Start` or refresh.
		/// </summary>
		public static void RefreshAllNavButtons()
		{
			var buttons = GameObject.FindObjectsOfType<NavigationButton>();
			for (int i = 0; i < buttons.Length; ++i)
			{
				buttons[i].RefreshNavButton();
			}
		}

		public void Start()
		{
			RefreshNavButton();
		}
		/// <summary>
		/// Rebuilds the visual child: clears option canvases, recomputes the lock, picks a
		/// `ButtonTypes`, reuses or creates the matching child, then wires the click callback.
		/// </summary>
		public void RefreshNavButton()
		{
			// Without the normal prefab nothing can be built or matched, so the refresh stops and
			// the previous visual stays.
			if ( !PrefabContainer.Instance.normalButton )
			{
				gtLogger.LogWarning( "game", "No button graphic attached to this nav button! ({0})", gameObject.name );
				return;
			}

			navButtonOptions = gameObject.GetComponent<NavButtonOptions>();

			// `DestroyImmediate` removes the child at once and shifts later children down, so `i`
			// is stepped back to avoid skipping one.
			for ( int i = 0; i < transform.childCount; ++i )
			{
				gtCanvas childOptionsHandler = transform.GetChild( i ).gameObject.GetComponent<gtCanvas>();
				if ( childOptionsHandler != null )
				{
					DestroyImmediate( childOptionsHandler.gameObject );
					--i;
				}
			}

			// The lock is recomputed from startLocked on every refresh. SetLocked stores its value
			// in startLocked, so the lock lasts across refreshes.
			locked = startLocked;
			// Outside play mode this returns 1, so the editor never forces a lock here.
			int optionCount = GetNumAvailableOptions();
			if ( optionCount == 0 && !alwaysShowLocationList )
			{
				locked = true;
			}
		
		hasActiveProject = false;

		if (navButtonOptions != null) 
		{
			hasActiveProjectLocationIndex = navButtonOptions.CheckLocationForProject();
		}
		
			hasActiveProject = ( hasActiveProjectLocationIndex == -1 ) ? false : true;

			ButtonTypes type = ButtonTypes.NORMAL;
			// Example: locked, a matching project active, and a locked prefab present; PROJECT
			// still wins because it is tested first.
			if ( hasProject() )
			{
				type = ButtonTypes.PROJECT;
			}
			else if ( locked && PrefabContainer.Instance.lockedButton )
			{
				type = ButtonTypes.LOCKED;
			}
			else if ( multipleOptionsButton )
			{
				// With one open location and the flag off, the button stays NORMAL even though a
				// multi prefab exists.
				if ( optionCount > 1 || alwaysShowLocationList )
				{
					type = ButtonTypes.MULTI;
				}
			}
			bool found = false;
			kpButton button = null;
			// Reuses the child whose prefab matches the chosen type and destroys the others. `--i`
			// again compensates for the index shift.
			for ( int i = 0; i < gameObject.transform.childCount; ++i )
			{
				GameObject obj = gameObject.transform.GetChild( i ).gameObject;
				if ( obj.tag == "NavButton" )
				{
					// Unity appends "(Clone)" to instantiated objects, so it is stripped before
					// comparing with prefab names.
					if ( obj.name.Replace( "(Clone)", string.Empty ) == PrefabContainer.Instance.normalButton.name )
					{
						if ( type == ButtonTypes.NORMAL )
						{
							button = obj.GetComponent<kpButton>();
							found = true;
						}
						else
						{
							DestroyImmediate( obj );
							--i;
						}
					}
					else if ( obj.name.Replace( "(Clone)", string.Empty ) == PrefabContainer.Instance.lockedButton.name )
					{
						if ( type == ButtonTypes.LOCKED )
						{
							button = obj.GetComponent<kpButton>();
							found = true;
						}
						else
						{
							DestroyImmediate( obj );
							--i;
						}
					}
					else if ( obj.name.Replace( "(Clone)", string.Empty ) == multipleOptionsButton.name )
					{
						if ( type == ButtonTypes.MULTI )
						{
							button = obj.GetComponent<kpButton>();
							found = true;
						}
						else
						{
							DestroyImmediate( obj );
							--i;
						}
					}
					else if ( obj.name.Replace( "(Clone)", string.Empty ) == projectButton.name )
					{
						if ( type == ButtonTypes.PROJECT )
						{
							button = obj.GetComponent<kpButton>();
							found = true;
						}
						else
						{
							DestroyImmediate( obj );
							--i;
						}
					}
				}
			}

			if ( !found )
			{
				switch ( type )
				{
				case ButtonTypes.NORMAL:
				default:
					button = kpButton.CreateUIButton( PrefabContainer.Instance.normalButton );
					break;
				case ButtonTypes.LOCKED:
					button = kpButton.CreateUIButton( PrefabContainer.Instance.lockedButton );
					break;
				case ButtonTypes.MULTI:
					button = kpButton.CreateUIButton( multipleOptionsButton );
					break;
				case ButtonTypes.PROJECT:
					// PROJECT uses the normal prefab's graphic; only the click handling differs.
					button = kpButton.CreateUIButton( PrefabContainer.Instance.normalButton );
					break;
				}
				// The new child takes this object's layer and is centred on it; the tag lets later
				// refreshes find it.
				NGUITools.SetLayer( button.gameObject, gameObject.layer );
				button.transform.SetParent( gameObject.transform );
				button.transform.localPosition = Vector3.zero;
				button.tag = "NavButton";
			}
			
			// `CreateDelegate` binds by method name, so renaming `OnNavButtonClicked` breaks the
			// click.
			button.AddCallback( CreateDelegate( "OnNavButtonClicked" ) );
			
			// The choice list is prepared only at play time, for several targets, and when no
			// project overrides the button.
			if ( ( targetLocationNames.Length > 1 && Application.isPlaying && !hasProject() ) )
			{
				if ( navButtonOptions != null )
				{
					navButtonOptions.SetupLocationChoices();
				}
				else
				{
					gtLogger.LogError( "game", "Attach a script that implements a \"NavButtonOptions\" component to allow multiple locations" );
				}
			}
			entranceButtonFlashScene = button;
			buttonType = type;
		}
		public void SetLocked( bool _locked )
		{
			startLocked = _locked;
			// An unchanged lock returns early, after `startLocked` is updated, so no rebuild
			// happens.
			if ( _locked == locked )
				return;
			locked = _locked;
			// The old visual is destroyed immediately, so the refresh below creates a new one
			// instead of reusing it.
			if ( entranceButtonFlashScene )
				DestroyImmediate( entranceButtonFlashScene.gameObject );
			RefreshNavButton();
		}

		/// <summary>
		/// Click handler for one entry in the choice list; `UserData` carries the chosen location.
		/// </summary>
		public void OnOptionButtonClick( gtEvent pEvent )
		{
			if ( pEvent.UserData == null )
			{
				return;
			}
			// A non-`LocationData` payload makes this cast throw.
			LocationData loc = ( LocationData )pEvent.UserData;
			// The button and the location must both be unlocked, the player's level must meet
			// `levelReq`, and a used var lock must be nonzero.
			if ( loc != null  &&  !locked &&  !loc.locked 
				&&  loc.levelReq <= WELBEREXGameManager.Instance.Player.Level 
				&& ( !loc.bUseVarLock || string.IsNullOrEmpty( loc.varLock ) || gtVariableTable.GetValue( gtHelpers.Hash( loc.varLock ) ) != 0 ) )
				ChangeScene( loc );
			else
			{
				gtLogger.Log( "game", "Nav button locked!" );

		   }
		}

		// Handler for nav button event
		protected void OnNavButtonClicked( gtEvent pEvent )
		{
		

			// Locked with a project still travels below; only the popup is shown in that case.
			if (locked && _currentPopup == null)
            {
                // Create popup and queue it up
                _currentPopup = ConfirmationBox.Create(global::Localization.Get("LOC_UI_LOCKED")
                                                    , global::Localization.Get("LOC_UI_LOCATION_LOCKED")
                                                    , global::Localization.Get("LOC_UI_OK")
                                                    , CreateDelegate("CloseLockedPopup"));
                
                gtSingleton<NotificationManager>.Instance.QueueNotification(_currentPopup);
            }
			// if we are locked and dont have project bail
			if ( locked && !hasProject() )
			{
				gtLogger.Log( "game", "Nav button locked!" );
				return;
			}

			// Fail the active project if we are leaving one of its scenes
			ProjectInstance currActiveProject = gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveProject;
			if ( currActiveProject != null )
			{
				List<SProjectStageScene> scenes = currActiveProject.projectDef.workingStage.scenes;
				for ( int i = 0; i < scenes.Count; ++i )
				{
					if ( scenes[i].name == Application.loadedLevelName )
					{
						WELBEREXGameManager.Instance.LogProjectFailed( currActiveProject, "exited room" );
						break;
					}
				}
			}			

			// A modal menu, a modal notification or a constrained camera blocks travel; the
			// project failure above is already logged by then.
			if ( ( gtSingleton<MenuManager>.Instance.GetTopMenu()!=null && gtSingleton<MenuManager>.Instance.GetTopMenu().IsModal)
			    || ( gtSingleton<NotificationManager>.Instance.GetTopNotification()!=null && gtSingleton<NotificationManager>.Instance.GetTopNotification().IsModal) 
			    || WELBEREXGameManager.Instance.SceneCamera.constrainX
			    )
			{
				gtLogger.Log( "game", "Modal window is open!" );
				return;
			}

			// Dispatch: a single target goes straight there, PROJECT goes to the active project
			// scene, and several targets auto-pick or open the list.
			if ( targetLocationNames.Length == 1  &&  buttonType != ButtonTypes.PROJECT )
			{
				ChangeScene( gtGameManager.GetLocationDataFromSceneName( targetLocationNames[0] ) );
			}
			else if ( buttonType == ButtonTypes.PROJECT && hasProject() )
			{
				ChangeScene( gtGameManager.GetLocationDataFromSceneName( gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveScene.name ) );
			}
			else if ( targetLocationNames.Length > 1 )
			{
				if ( !alwaysShowLocationList )
				{
					LocationData validLocationIfOnlyOne;
					// Example: targets A, B, C with only B open gives `numValid` = 1, so B loads
					// without showing the list.
					int numValid = GetNumAvailableOptions( out validLocationIfOnlyOne );
					if ( numValid == 1 && validLocationIfOnlyOne != null )
					{
						ChangeScene( validLocationIfOnlyOne );
						return;
					}
				}
				if ( navButtonOptions != null )
				{
					navButtonOptions.OpenLocationChoices();
				}
				else
				{
					gtLogger.LogError( "game", "Attach a script that implements a \"NavButtonOptions\" component to allow multiple locations" );
				}
			}
		}

		/// <summary>
		/// NGUI `EventDelegate` resolves `methodName` on `target` by name at invoke time.
		/// </summary>
		public EventDelegate CreateDelegate( string argMethodName )
		{
			EventDelegate d = new EventDelegate();
			d.target = this;
			d.methodName = argMethodName;
			return d;
		}
		
		// Close the locked popup
        private void CloseLockedPopup()
        {
            // Closes the notification but leaves `_currentPopup` set.
            if (_currentPopup != null)
            {
                gtSingleton<NotificationManager>.Instance.CloseNotification(_currentPopup);
            }
        }

		// Gets number of locations that we have access to
		private int GetNumAvailableOptions()
		{
			if ( !Application.isPlaying )
			{
				return 1; // just assume true
			}

			// The location lookup below needs the game manager, so it is created on demand.
			if ( !gtGameManager.instance )
				gtGameManager.CreateGameManager();
			int amtOfLocations = 0;
			for ( int i = 0; i < targetLocationNames.Length; ++i )
			{
				LocationData loc = gtGameManager.GetLocationDataFromSceneName( targetLocationNames[i] );
				if ( loc == null )
				{
					continue;
				}

				if ( !loc.locked && loc.levelReq <= WELBEREXGameManager.Instance.Player.Level )
				{
					// Here the var lock must equal exactly 1, whereas `OnOptionButtonClick`
					// accepts any nonzero value.
					if ( !loc.bUseVarLock || string.IsNullOrEmpty( loc.varLock ) || gtVariableTable.GetValue( gtHelpers.Hash( loc.varLock ) ) == 1 )
					{
						++amtOfLocations;
					}
				}
			}
			return amtOfLocations;
		}

		/// <summary>
		/// True when an active project scene's name contains this button's scene root, compared
		/// case-insensitively.
		/// </summary>
		private bool hasProject()
		{
			bool result = false;

			if (targetLocationNames.Length>0)
			{
				string sceneRoot = getSceneRoot();
				if ( !string.IsNullOrEmpty( sceneRoot ) )
				{
					if ( gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveProject != null
					    && gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveScene != null
					    && gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveScene.name.ToLower().Contains( sceneRoot.ToLower() )
					    )
					{
						result = true;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the first "normal" target name cut just after its second underscore. Example:
		/// "club_alpha_normal" has underscores at 4 and 10, so `slices` = 10 and the result is
		/// "club_alpha_".
		/// </summary>
		private string getSceneRoot()
		{
			int whichIndex = -1;
			int slices = 0;


			if (targetLocationNames.Length>0)
			{
			for ( int i = 0; i < targetLocationNames.Length; ++i )
				{
					if ( targetLocationNames[i].ToLower().Contains( "normal" ) )
					{
						whichIndex = i;
						break;
					}
				}
				if (whichIndex == -1)
					return null;
				int fetchIndex = 0;
				// With fewer than two underscores `slices` stays 0, so only the first character is
				// returned (e.g. "normal" gives "n").
				for ( int i = 0; i < targetLocationNames[whichIndex].Length; ++i )
				{
					if ( targetLocationNames[whichIndex][i] == '_' )
					{
						++fetchIndex;
					}
					if ( fetchIndex == 2 )
					{
						slices = i;
						break;
					}
				}

				return targetLocationNames[whichIndex].Substring( 0, slices+1 );
			}


			return null;
		}

		/// <summary>
		/// Same filter as the parameterless overload, without the editor shortcut. `locationOut`
		/// ends as the last valid location, so it is meaningful only when the count is 1.
		/// </summary>
		private int GetNumAvailableOptions( out LocationData locationOut )
		{
			int amtOfLocations = 0;
			locationOut = null;
			for ( int i = 0; i < targetLocationNames.Length; ++i )
			{
				LocationData loc = gtGameManager.GetLocationDataFromSceneName( targetLocationNames[i] );
				if ( loc == null )
				{
					continue;
				}
				if ( !loc.locked && loc.levelReq <= WELBEREXGameManager.Instance.Player.Level )
				{
					if ( !loc.bUseVarLock || string.IsNullOrEmpty( loc.varLock ) || gtVariableTable.GetValue( gtHelpers.Hash( loc.varLock ) ) == 1 )
					{
						++amtOfLocations;
						locationOut = loc;
					}
				}
			}
			return amtOfLocations;
		}

		private void ChangeScene( LocationData loc )
		{
			// A null location, for example from an unknown scene name, is silently ignored.
			if ( loc != null )
			{
				gtGameManager.StartSceneTransition( loc.GetUnitySceneName() );
			}
		}
		}
}
