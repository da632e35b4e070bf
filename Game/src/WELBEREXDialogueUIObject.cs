/*
 * Runs a dialogue window that grows from a small closed box to an open size fitted to its text,
 * fades in its speaker icon, top bar, page button, text and name, and then slides in any option
 * buttons. Close runs the same steps in reverse: options slide out, parts fade out, and the box
 * shrinks back. Each step starts the next from a tween callback, and Opened or Closed events are
 * raised at the end. Option buttons are first staged by AddOptionButton and are swapped in by
 * SetNewOptionButtonsActive. Update keeps the Animator on the clip that matches the current style
 * and state.
 */
using UnityEngine;
using pellaNo;
using pellaNo.UI;
using pellaNo.Rendering;

/*!
	\brief Handles the dialogue UI interactions.
*/
[System.Serializable]
public class WELBEREXDialogueUIObject : gtUIObject
{
	/// <summary>
	/// Fetched in Init; SetStartingLook does nothing while this is still null.
	/// </summary>
	protected Animator m_animator;

	public gtImage mainBackground;
	public gtImage pointer;
	public gtImage phonePointer;
	public gtImage topBar;
	public gtImage questAlert;

	public gtButton nextPage;
	public gtUIText mainDialogueContent;
	public gtUIText speakerName;
	public GameObject speakerIconContainer;

	/// <summary>
	/// Picked by SetSpeakerIcon; it fades in and out together with the other window parts.
	/// </summary>
	private RenderableSprite m_activeSpeakerIcon;
	/// <summary>
	/// Indexed by an NPC's fame count minus one; out-of-range indexes are clamped by
	/// SetSpeakerIcon.
	/// </summary>
	public System.Collections.Generic.List<RenderableSprite> speakerIcons = new System.Collections.Generic.List<RenderableSprite>();

	public GameObject optionsButtonContainer;
	public WELBEREXDialogueOptionUIObject dialogueOptionBtnPrefab;

	/// <summary>
	/// Kept as WorldSpace if Init finds no Canvas among the parents.
	/// </summary>
	private RenderMode renderMode = RenderMode.WorldSpace;

	/// <summary>
	/// Duration of the grow and shrink tweens, and of the resize tween when text changes while the
	/// window is open.
	/// </summary>
	public int openTweenTime = 500;
	public int fadeInOutTweenTime = 150;
	/// <summary>
	/// The closed size is applied in Init and tweened back to when the window shuts.
	/// </summary>
	public float dialogueBoxClosedWidth = 112;
	public float dialogueBoxClosedHeight = 120;
	public float dialogueBoxOpenedWidth = 900;
	public float textSideMargin = 100;
	/// <summary>
	/// Counted twice, above and below the text, by GetDialogueOpenedHeight.
	/// </summary>
	public float textTopBottomMargin = 120;

	public enum DialogueWindowState
	{
		Closing,
		Closed,
		Opening,
		Opened
	}
	/// <summary>
	/// Set to Opening by Open, to Closing only when the shrink tween starts, and to Opened or
	/// Closed by the completion handlers; it stays Opened while options slide out and parts fade.
	/// </summary>
	private DialogueWindowState m_windowState = DialogueWindowState.Closed;
	public DialogueWindowState animState
	{
		get { return m_windowState; }
	}

	public enum DialogueWindowStyle
	{
		Normal,
		NormalLeft,
		Quest,
		QuestLeft,
		PhoneCall,
		Feed
	}
	private DialogueWindowStyle m_dialogueWindowStyle;

	/// <summary>
	/// Buttons shown now; m_waitingDialogueOptionObjects holds buttons added but not yet swapped
	/// in.
	/// </summary>
	private System.Collections.Generic.List<WELBEREXDialogueOptionUIObject> m_dialogueOptionObjects = new System.Collections.Generic.List<WELBEREXDialogueOptionUIObject>();
	private System.Collections.Generic.List<WELBEREXDialogueOptionUIObject> m_waitingDialogueOptionObjects = new System.Collections.Generic.List<WELBEREXDialogueOptionUIObject>();

	public string phoneCallSoundName = string.Empty;

	// Constants
	public enum FameRank
	{
		None,

		// List all supported fame letter ranks here
		E,
		D,
		C,
		B,
		A,

		Count
	};

	public static readonly Color kUI_StarColourA = new Color( 0.85882354f, 0.7372549f, 0.3254902f );
	public static readonly Color kUI_StarColourB = new Color( 0.16862746f, 0.7019608f, 0.25490198f );
	public static readonly Color kUI_StarColourC = new Color( 0.26666668f, 0.54901963f, 0.7764706f );
	public static readonly Color kUI_StarColourD = new Color( 0.6313726f, 0.22745098f, 0.32156864f );
	public static readonly Color kUI_StarColourE = new Color( 0.29803923f, 0.31764707f, 0.3372549f );
	public static readonly Color kUI_StarColourNone = new Color( 0.73333335f, 0.62352943f, 0.9372549f );

	/// <summary>
	/// Duration of each option button's slide, shared by all buttons so one callback can stand for
	/// the whole group.
	/// </summary>
	public static readonly float OptionBtnTweenTime = 333.333333f;

	// Initialisation
	protected override void Init()
	{
		base.Init();

		// Initialise all components
		if( mainBackground != null ) mainBackground.Start();
		if( topBar != null ) topBar.Start();
		if( questAlert != null ) questAlert.Start();
		if( pointer != null ) pointer.Start();
		if( nextPage != null ) nextPage.Start();
		if( mainDialogueContent != null ) mainDialogueContent.Start();
		if( speakerName != null ) speakerName.Start();
		for( int i = 0; i < speakerIcons.Count; i++ )
			speakerIcons[i].Start();

		m_animator = GetComponent<Animator>();

		// Walks up the parents and takes the render mode from the first Canvas found.
		for( Transform t = transform.parent; t; t = t.parent )
		{
			if( t.gameObject.GetComponent<Canvas>() )
			{
				renderMode = t.gameObject.GetComponent<Canvas>().renderMode;
				break;
			}
		}

		// On devices that are not 2x, a world-space window is scaled to half size.
		if( gtHelpers.GetIs2xDevice() == false )
		{
			if( renderMode == RenderMode.WorldSpace )
			{
				transform.localScale /= 2f;
			}
		}

		// The window always begins at its closed size; Open tweens it from here.
		rectTransform.sizeDelta = new Vector2( dialogueBoxClosedWidth, dialogueBoxClosedHeight );
	}

	// TOUCH EVENTS
	public void OnClick()
	{
		// Raises a click touch event with a zero position and this game object as its source.
		gtTouchEvent t = new gtTouchEvent( ETouchEvent_Type.Click, Vector3.zero, base.gameObject );
		base.Raise( t );
	}

	public void OnTouchOff()
	{
		gtTouchEvent t = new gtTouchEvent( ETouchEvent_Type.Off, Vector3.zero, base.gameObject );
		base.Raise( t );
	}

	// Control functions
	public void Open()
	{
		// When already open, no animation is run; the Opened event is raised again so waiting
		// callers still get it.
		if( m_windowState == DialogueWindowState.Opened ) //Allow a safe bail, just call the open callback.
		{
			OnOpenComplete( null );
			return;
		}

		// Calls made while Opening or Closing are ignored.
		if( m_windowState != DialogueWindowState.Closed ) return;

		// The phone call style plays no open clip, so Update keeps it on phone_call.
		if( m_dialogueWindowStyle != DialogueWindowStyle.PhoneCall )
		{
			if( m_dialogueWindowStyle == DialogueWindowStyle.NormalLeft || m_dialogueWindowStyle == DialogueWindowStyle.QuestLeft )
			{
				m_animator.Play( "dialogue_open_left" );
			}
			else
			{
				m_animator.Play( "dialogue_open" );
			}
		}

		m_windowState = DialogueWindowState.Opening;
		// FadeIn runs when the grow tween ends, which starts the rest of the opening chain.
		gtTweener.AddTween( this, openTweenTime, gtTweener.EProgressStyle.EaseIn, true ).
			TweenDimensions( new Vector2( dialogueBoxOpenedWidth, GetDialogueOpenedHeight() ) ).
			WithCallback( FadeIn, null );
	}

	public void Close()
	{
		// Closing an already closed window re-raises the Closed event.
		if( m_windowState == DialogueWindowState.Closed ) //Allow a safe bail, just call the close callback.
		{
			OnCloseComplete( null );
			return;
		}
		if( m_windowState != DialogueWindowState.Opened ) return;

		// Starts the closing chain: HideOptions, then FadeOut, then the private Close overload,
		// then OnCloseComplete.
		HideOptions();
	}

	private void Close( gtEvent e )
	{
		// Final closing step, with a signature that fits the tween callback.
		m_windowState = DialogueWindowState.Closing;
		gtTweener.AddTween( this, openTweenTime, gtTweener.EProgressStyle.EaseIn, true ).
			TweenDimensions( new Vector2( dialogueBoxClosedWidth, dialogueBoxClosedHeight ) ).
			WithCallback( OnCloseComplete, null );
	}

	private void FadeIn( gtEvent e )
	{
		// Holds the last tween created; all of these tweens start together with the same duration,
		// so its callback fires when the whole fade ends.
		gtTweenObject tween = null;
		if ( m_activeSpeakerIcon != null )
		{
			tween = gtTweener.AddTween( m_activeSpeakerIcon, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 1f );
		}
		if ( topBar != null )
		{
			tween = gtTweener.AddTween( topBar, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 1f );
		}
		if( nextPage != null )
		{
			tween = gtTweener.AddTween( nextPage, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 1f );
		}
		if( mainDialogueContent != null )
		{
			tween = gtTweener.AddTween( mainDialogueContent, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 1f );
		}
		if( speakerName != null )
		{
			tween = gtTweener.AddTween( speakerName, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 1f );
		}
		if( tween != null )
		{
			tween.WithCallback( ShowOptions, null );
		}
		else
		{
			// With no parts to fade, the chain goes on at once.
			ShowOptions(null);
		}
	}

	private void FadeOut( gtEvent e )
	{
		gtTweenObject tween = null;
		if( m_activeSpeakerIcon != null )
		{
			tween = gtTweener.AddTween( m_activeSpeakerIcon, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 0f );
		}
		if( topBar != null )
		{
			tween = gtTweener.AddTween( topBar, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 0f );
		}
		if( nextPage != null )
		{
			tween = gtTweener.AddTween( nextPage, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 0f );
		}
		if( mainDialogueContent != null )
		{
			tween = gtTweener.AddTween( mainDialogueContent, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 0f );
		}
		if( speakerName != null )
		{
			tween = gtTweener.AddTween( speakerName, fadeInOutTweenTime, gtTweener.EProgressStyle.Linear, true ).
				TweenAlpha( 0f );
		}
		if( tween != null )
		{
			tween.WithCallback( Close, null );
		}
		else
		{
			Close(null);
		}
	}

	private void ShowOptions( gtEvent e )
	{
		if( m_dialogueOptionObjects.Count == 0 )
		{
			OnOpenComplete(null);
		}
		else
		{
			// OnOpenComplete runs only after the buttons finish sliding in.
			TweenOptionButtons( false, OnOpenComplete );
		}
	}

	private void HideOptions()
	{
		if( m_dialogueOptionObjects.Count == 0 )
		{
			FadeOut( null );
		}
		else
		{
			TweenOptionButtons( true, OptionButtonsHidden );
		}
	}

	public void TweenOptionButtons( bool hide, gtTweenObject.TweenCallbackFunction callback )
	{
		// Returns without calling the callback when there are no buttons, so ShowOptions and
		// HideOptions check the count first.
		if( m_dialogueOptionObjects.Count == 0 ) return;

		for( int i = 0; i < m_dialogueOptionObjects.Count; i++ )
		{
			// Buttons are activated even when hiding, so they can be seen while they slide out.
			m_dialogueOptionObjects[i].gameObject.SetActive(true);
			gtTweenObject to = gtTweener.AddTween( m_dialogueOptionObjects[i], OptionBtnTweenTime, gtTweener.EProgressStyle.Linear, true );
			// Index i sets each button's place in the curved layout, and hide selects whether the
			// slide goes out or in.
			to.TweenCurved( i, 0f, 0f, new Rect( 0, 0, 820, 130 ), 900, hide, false );
			// Only the first button's tween carries the callback, because all slides last the same
			// time.
			if( i == 0 ) to.WithCallback( callback, null );
		}
	}

	private void OptionButtonsHidden( gtEvent e )
	{
		for( int i = 0; i < m_dialogueOptionObjects.Count; i++ )
		{
			// Buttons are deactivated after sliding out, then the fade-out goes on.
			m_dialogueOptionObjects[i].gameObject.SetActive(false);
		}
		FadeOut( null );
	}

	private void OnOpenComplete( gtEvent e )
	{
		m_windowState = DialogueWindowState.Opened;
		stDialogueEvent ev = new stDialogueEvent( stDialogueEventType.Opened, this );
		Raise( ev );
	}

	private void OnCloseComplete( gtEvent e )
	{
		m_windowState = DialogueWindowState.Closed;
		stDialogueEvent ev = new stDialogueEvent( stDialogueEventType.Closed, this );
		Raise( ev );
	}

	public void SetStyle( bool isRight, bool isQuest )
	{
		int right = isRight ? 1 : 0;
		int quest = isQuest ? 1 : 0;
		// Packs both flags into two bits; for example isRight true with isQuest false gives 2,
		// which selects Normal. When isRight is false, a left style is chosen.
		switch( ( right << 1) + quest )
		{
		case 0: //Normal left
			SetStyle( DialogueWindowStyle.NormalLeft );
			break;
		case 1: //Quest left
			SetStyle( DialogueWindowStyle.QuestLeft );
			break;
		case 2: //Normal right
			SetStyle( DialogueWindowStyle.Normal );
			break;
		case 3: //Quest right
			SetStyle( DialogueWindowStyle.Quest );
			break;
		default:
			break;
		}
	}

	public void SetStyle( DialogueWindowStyle style )
	{
		m_dialogueWindowStyle = style;
		SetStartingLook();
	}

	private void SetStartingLook()
	{
		// Before Init the style is only stored, and the clip is played later by Update.
		if( m_animator == null ) return;

		switch( m_dialogueWindowStyle )
		{
		case DialogueWindowStyle.NormalLeft:
			m_animator.Play( "dialogue_normal_left" );
			break;
		case DialogueWindowStyle.QuestLeft:
			m_animator.Play( "quest_dialogue_left" );
			break;
		case DialogueWindowStyle.Normal:
			m_animator.Play( "dialogue_normal" );
			break;
		case DialogueWindowStyle.Quest:
			m_animator.Play( "quest_dialogue" );
			break;
		case DialogueWindowStyle.PhoneCall:
			m_animator.Play( "phone_call" );
			break;
		default:
			break;
		}
	}

	private string GetStyleAnimation()
	{
		if( m_dialogueWindowStyle == DialogueWindowStyle.PhoneCall )
		{
			return "phone_call";
		}
		// Any state other than Closed, including Opening and Closing, uses the open clip for the
		// window's side.
		if( m_windowState != DialogueWindowState.Closed )
		{
			if( m_dialogueWindowStyle == DialogueWindowStyle.NormalLeft || m_dialogueWindowStyle == DialogueWindowStyle.QuestLeft )
			{
				return "dialogue_open_left";
			}
			else
			{
				return "dialogue_open";
			}
		}
		switch( m_dialogueWindowStyle )
		{
		case DialogueWindowStyle.NormalLeft:
			return "dialogue_normal_left";
		case DialogueWindowStyle.QuestLeft:
			return "quest_dialogue_left";
		case DialogueWindowStyle.Normal:
			return "dialogue_normal";
		case DialogueWindowStyle.Quest:
			return "quest_dialogue";
		default:
			break;
		}
		// An empty name is returned for Feed, which has no clip of its own here.
		return string.Empty;
	}

	public void Update()
	{
		// Each frame, the clip playing on layer 0 is compared with the clip expected for the
		// current style and state, and the expected clip is played again if they differ.
		AnimatorClipInfo[] activeStates = m_animator.GetCurrentAnimatorClipInfo(0);
		string animName = GetStyleAnimation();
		bool isActive = false;
		for( int i = 0; i < activeStates.Length; i++ )
		{
			if( animName == activeStates[i].clip.name ) 
			{
				isActive = true;
				break;
			}
		}
		if( isActive == false && m_animator != null )
		{
			m_animator.Play( animName );
		}

		//Hack because the animator keeps resetting the position of the speaker icon.
		if( m_activeSpeakerIcon != null )
		{
			m_activeSpeakerIcon.transform.localPosition = Vector2.zero;
		}
	}

	// Stylise the main elements of the dialogue window
	public void SetMainDialogueContent( string text )
	{
		if( mainDialogueContent == null ) return;

		mainDialogueContent.text.text = text;

		if( m_windowState == DialogueWindowState.Opened ) //If the window is open, this changes the height it should be.
		{
			// The target height is worked out again from the new text; while Opening, the height
			// chosen at Open is still used.
			gtTweener.AddTween( this, openTweenTime, gtTweener.EProgressStyle.EaseIn, true ).
				TweenDimensions( new Vector2( dialogueBoxOpenedWidth, GetDialogueOpenedHeight() ) );
		}
	}

	public void StyleForNPC( KPPNPCGenericComponent npc )
	{
		SetSpeakerName( npc.NPC_Name_Source );
		// The icon index is fame count minus one, and the top bar takes the fame count directly as
		// a FameRank; a count of 0 leaves the icon as it was and gives the None colour.
		SetSpeakerIcon( npc.NPC_FameCount_Source - 1 );
		SetTopBarColor( npc.NPC_FameCount_Source ); 
	}

	public void StyleForNPC( KPPNPCComponent npc )
	{
		SetSpeakerName( npc.NPC_Name );
		SetSpeakerIcon( npc.NPC_FameCount - 1 );
		SetTopBarColor( npc.NPC_FameCount ); 
	}

	public void SetSpeakerName( string name )
	{
		if( speakerName == null ) return;

		if( speakerName.text != null ) speakerName.text.text = name;
	}

	public void SetSpeakerIcon( int selection )
	{
		// A negative selection keeps the current icon.
		if( selection < 0 )
		{
			return;
		}
		if( speakerIcons.Count == 0 )
		{
			return;
		}
		if( speakerIcons.Count <= selection )
		{
			// A selection past the end clamps to the last icon; with 3 icons, 5 becomes index 2.
			selection = speakerIcons.Count - 1;
		}

		m_activeSpeakerIcon = speakerIcons[selection];
	}

	public void SetTopBarColor( int selection )
	{
		if( topBar == null ) return;

		Color col = kUI_StarColourNone;
		// Values outside E to A, including None and Count, keep the None colour.
		switch( (FameRank) selection )
		{
		case FameRank.A: col = kUI_StarColourA; break;
		case FameRank.B: col = kUI_StarColourB; break;
		case FameRank.C: col = kUI_StarColourC; break;
		case FameRank.D: col = kUI_StarColourD; break;
		case FameRank.E: col = kUI_StarColourE; break;
		default: break;
		}

		// The bar's current alpha is kept, so a fade in progress is not overridden.
		col.a = topBar.image.color.a;
		topBar.image.color = col;
	}

	// Page manipulation
	public void HideNextPageButton()
	{
		if( nextPage == null ) return;

		nextPage.gameObject.SetActive(false);
	}

	public void ShowNextPageButton()
	{
		if( nextPage == null ) return;

		nextPage.gameObject.SetActive(true);
	}


	// Option Buttons
	public WELBEREXDialogueOptionUIObject AddOptionButton( string text, gtEventHandler.CallbackFunction callback, System.Object data = null )
	{
		if( dialogueOptionBtnPrefab == null )
		{
			// Raises a gtException when no button prefab is set.
			throw new pellaNo.Objects.gtException("You are trying to add option buttons and no dialogueOptionBtnPrefab is specified for the window.");
		}

		WELBEREXDialogueOptionUIObject newObj = (WELBEREXDialogueOptionUIObject) GameObject.Instantiate( dialogueOptionBtnPrefab );
		newObj.Start();
		newObj.AddCallback( ETouchEvent_Type.Click, callback, data );
		// The new button stays hidden until TweenOptionButtons activates it.
		newObj.gameObject.SetActive(false);
		newObj.SetOptionText( text );

		if( optionsButtonContainer != null )
			newObj.transform.SetParent( optionsButtonContainer.transform );
		else
			newObj.transform.parent = base.transform;

		newObj.rectTransform.anchoredPosition = Vector2.zero;
		// The button is only staged here; it is shown after SetNewOptionButtonsActive swaps the
		// lists.
		m_waitingDialogueOptionObjects.Add( newObj );

		newObj.LocalScale = new Vector3( 1.0f, 1.0f, 1.0f );

		return newObj;
	}

	public void SetNewOptionButtonsActive()
	{
		// While closed, the lists are swapped at once, and the new buttons slide in through
		// ShowOptions on the next Open.
		if( m_windowState == DialogueWindowState.Closed )
		{
			DeleteAllOptionButtons();
			m_dialogueOptionObjects.AddRange( m_waitingDialogueOptionObjects );
			m_waitingDialogueOptionObjects.Clear();
		}
		else if( m_dialogueOptionObjects.Count > 0 )
		{
			// While the window is not closed and buttons are showing, the old buttons slide out
			// first, and SwitchOptionButtons then swaps the lists and slides the new ones in.
			TweenOptionButtons( true, SwitchOptionButtons );
		}
		else
		{
			SwitchOptionButtons( null );
		}
	}

	public void RemoveAllOptionButtons()
	{
		// The slide-out runs only when fully open; in every other state the buttons are destroyed
		// at once. Staged buttons are left as they are.
		if( m_windowState == DialogueWindowState.Opened )
		{
			TweenOptionButtons( true, DeleteAllOptionButtons );
		}
		else
		{
			DeleteAllOptionButtons( null );
		}
	}

	/// <summary>
	/// The optional event parameter lets this method serve as a tween callback as well as a direct
	/// call.
	/// </summary>
	public void DeleteAllOptionButtons( gtEvent e = null )
	{
		for( int i = 0; i < m_dialogueOptionObjects.Count; i++ )
		{
			// Skips entries whose objects are already destroyed.
			if( m_dialogueOptionObjects[i] != null )
			{
				GameObject.Destroy( m_dialogueOptionObjects[i].gameObject );
			}
		}
		m_dialogueOptionObjects.Clear();
	}

	private void SwitchOptionButtons( gtEvent e )
	{
		DeleteAllOptionButtons();
		m_dialogueOptionObjects.AddRange( m_waitingDialogueOptionObjects );
		m_waitingDialogueOptionObjects.Clear();
		// Slides the new set in with no completion callback.
		TweenOptionButtons( false, null );
	}

	// Utility functions
	public float GetDialogueOpenedHeight()
	{
		// For example, a margin of 120 with a text preferred height of 200 gives 120 × 2 + 200 =
		// 440.
		float h = textTopBottomMargin * 2f;
		if( mainDialogueContent != null )
		{
			h += mainDialogueContent.text.preferredHeight;
		}
		return h;
	}
}
