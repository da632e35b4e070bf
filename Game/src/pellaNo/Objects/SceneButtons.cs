/*
 * Holds a scene's button definitions and turns each one into a live button through the effect
 * manager. Clicks are bound to methods of a ButtonCallbacks component on the same object. A method
 * is identified by a hash of a signature string such as Name(Type param), built the same way in
 * FindMethod and SetupDelegate so that a stored id matches at runtime. CreateButton registers
 * OnClick and then resolves the on and off methods into ButtonDelegate wrappers, which OnClick
 * calls according to the button style. Sprite buttons are keyed by the normal sprite's name hash,
 * and object buttons by the hash of uniqueID.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

using pellaNo.Rendering;

/// <summary>
/// The method lookups find this component by type, and only public methods declared on the concrete
/// subclass with at most one parameter count as callbacks.
/// </summary>
public abstract class ButtonCallbacks : MonoBehaviour
{
}

namespace pellaNo.Objects
{
public class SceneButtons : MonoBehaviour
{
	#region Public
	public List<SceneButtonInfo> sceneButtons;

	[System.Serializable]
	public class ButtonVisualInfo
	{
		public int selectedNormalSpriteIndex   = 0;
		public int selectedDownSpriteIndex     = 0;
		public int selectedNormalSpriteName    = 0;
		public int selectedDownSpriteName      = 0;
		public EButtonObjectType objectType;
		public string[] normalParts;
		public string[] downParts;
		public gtSceneObject normalObject;
		public gtSceneObject downObject;
		public float width                     = 50;
		public Vector2 position                = Vector2.zero;

		/// <summary>
		/// For sprite buttons, sceneObject must be a FlashScene or the cast throws. The chosen
		/// indices become name hashes, which RemoveButton, DisableButton and EnableButton later use
		/// as the button key.
		/// </summary>
		public virtual void Update(gtSceneObject sceneObject, ESceneButtonType buttonType)
		{
			switch(buttonType)
			{
				case ESceneButtonType.Sprite:
					FlashScene flashScene = (FlashScene)sceneObject;

					selectedNormalSpriteName = gtHelpers.Hash(flashScene._spriteNames[selectedNormalSpriteIndex]);
					selectedDownSpriteName = gtHelpers.Hash(flashScene._spriteNames[selectedDownSpriteIndex]);
					break;

				case ESceneButtonType.Object:
					break;
				case ESceneButtonType.Animation:
					break;
			}
		}
	}

	[System.Serializable]
	public class ButtonDelegate
	{
		public System.Type paramType;
		public System.Delegate method;

		public ButtonDelegate()
		{
		}

		/// <summary>
		/// OnClick always passes null for data, so gtEvent callbacks keep the event's existing
		/// UserData and object callbacks receive null.
		/// </summary>
		public void Call(gtEvent pEvent, object data)
		{
			if (paramType == null)
			{
				method.DynamicInvoke();
				return;
			}
			else if (paramType == typeof(gtEvent))
			{
				if (data != null)
				{
					pEvent.UserData = data;
				}
				method.DynamicInvoke(pEvent);
				return;
			}
			else if (paramType == typeof(object))
			{
				method.DynamicInvoke(data);
			}
		}

		public delegate void GenericEventCallback();
		public delegate void GenericEventCallbackEvent(gtEvent param);
		public delegate void GenericEventCallbackParam(object param);
	}
	#endregion

	#region Private
	public void CreateAndUpdateButtons(gtSceneObject sceneObject)
	{
		// Buttons already marked created are skipped, so a repeat call only builds the entries
		// added since the last one.
		for (int i = 0; i < sceneButtons.Count; i++)
		{
			if (!sceneButtons[i].IsCreated)
			{
				sceneButtons[i].CreateButton(sceneObject);
			}
		}
	}

	/// <summary>
	/// Converts the index in btnInfo.selectedMethod into selectedMethodId by counting qualifying
	/// methods in GetMethods order; e.g. index 2 picks the third qualifying method. Without a
	/// ButtonCallbacks component the id is left unchanged.
	/// </summary>
	private void FindMethod(gtSceneObject sceneObject, SceneButtonInfo btnInfo)
	{
		int method = btnInfo.selectedMethod;
		ButtonCallbacks callbacks = sceneObject.gameObject.GetComponent<ButtonCallbacks>();
		if (callbacks != null)
		{
			System.Type t = callbacks.GetType();
			int count = 0;
			foreach (MethodInfo mtd in t.GetMethods())
			{
				// Check to see if the method has 0 or 1 parameters and that the method has been declared
				// in our class and NOT in any of our inherited class
				if (mtd.DeclaringType != t || mtd.GetParameters().Length > 1)
				{
					continue;
				}

				// The hashed text looks like OnPlay(gtEvent e) or OnStop(), so renaming a method
				// or its parameter changes its id and it no longer matches a stored one.
				string f = mtd.Name + "(";
				if (mtd.GetParameters().Length > 0)
				{
					ParameterInfo param = mtd.GetParameters()[0];
					if (param != null)
					{
						f += param.ParameterType.Name + " " + param.Name;
					}
				}
				f += ")";
				int fhash = gtHelpers.Hash(f);

				if (count == method)
				{
					btnInfo.selectedMethodId = fhash;
					break;
				}
				++count;
			}
		}
	}

	/// <summary>
	/// Object buttons never clash, and animation buttons find no match because only sprite entries
	/// are compared. Any shared index between the two normal/down pairs counts as a clash: an entry
	/// with normal 2 and down 3 clashes with a new one of normal 3 and down 5.
	/// </summary>
	private bool Contains(SceneButtonInfo btnInfo)
	{
		if (btnInfo.buttonType == ESceneButtonType.Object)
			{
				return false;
			}

		for (int i = 0; i < sceneButtons.Count; ++i)
		{
			if ((sceneButtons[i].buttonType == btnInfo.buttonType) && 
			    (btnInfo.buttonType == ESceneButtonType.Sprite))
			{
				// Only use indices for sprite buttons. 
				SceneButtons.ButtonVisualInfo buildButton = sceneButtons[i].buttonInfo;
				SceneButtons.ButtonVisualInfo btn = btnInfo.buttonInfo;

				// Check for any clashing indices
				if (buildButton.selectedDownSpriteIndex == btn.selectedDownSpriteIndex || 
				    buildButton.selectedNormalSpriteIndex == btn.selectedNormalSpriteIndex || 
				    buildButton.selectedNormalSpriteIndex == btn.selectedDownSpriteIndex || 
				    buildButton.selectedDownSpriteIndex == btn.selectedNormalSpriteIndex)
				{
					return true;
				}
			}
		}

		return false;
	}
	#endregion
}

[System.Serializable]
public class SceneButtonInfo
{
	#region Public
	/// <summary>
	/// OnClick flips this on toggle buttons to choose between the on and off callbacks.
	/// </summary>
	public bool isOn                    = false;
	public EButtonCallbackType callbackType;
	public EButtonStyle buttonStyle;
	public ESceneButtonType buttonType;

	[SerializeField]
	private bool isEnabled              = true;
	/// <summary>
	/// The setter goes through SetEnabled, so the live button is enabled or disabled too.
	/// </summary>
	public bool IsEnabled
	{
		get
		{
			return isEnabled;
		}
		set
		{
			SetEnabled(value);
		}
	}

	private bool isCreated              = false;
	public bool IsCreated
	{
		get
		{
			return isCreated;
		}
		set
		{
			isCreated = value;
		}
	}

	public string uniqueID;
	public SceneButtons.ButtonVisualInfo buttonInfo;
	public int selectedMethod;
	public int selectedMethodId;
	public int offSelectedMethod;
	public int offSelectedMethodId;
	public TextAsset cmdList;
	public TextAsset offCmdList;

	public SceneButtonInfo(string uniqueID)
	{
		this.uniqueID = uniqueID;
		buttonInfo = new SceneButtons.ButtonVisualInfo();
	}

	public SceneButtonInfo()
	{
		buttonInfo = new SceneButtons.ButtonVisualInfo();
	}

	/// <summary>
	/// parentScene is stored here, and UpdateButton, SetupDelegate and SetEnabled depend on it
	/// afterwards.
	/// </summary>
	public void CreateButton(gtSceneObject sceneObject)
	{
		if (IsCreated)
		{
			return;
		}

		parentScene = sceneObject;
		
		// Creates the button
		pellaNo.Manager.gtEffectManager.MakeButton(parentScene, this, OnClick);

		// Add script components to the button
		if (callbackType == EButtonCallbackType.Both || 
		    callbackType == EButtonCallbackType.Method)
		{
			SetupDelegate();
		}
		
		IsCreated = true;
	}

	/// <summary>
	/// Removes the existing registration by its key, then makes the button again and rebinds its
	/// delegates. Without a parentScene, which only CreateButton sets, it only logs a warning;
	/// animation buttons return unchanged.
	/// </summary>
	public void UpdateButton()
	{
		if (parentScene != null)
		{
			switch(buttonType) {
			case ESceneButtonType.Sprite:
				pellaNo.Manager.gtEffectManager.RemoveButton(parentScene, buttonInfo.selectedNormalSpriteName);
				break;
			case ESceneButtonType.Object:
				int hash = gtHelpers.Hash(uniqueID);
				// A hash of 5381 is handled as a missing Unique ID, as the warning states, and the
				// button is left as is.
				if (hash != 5381)
				{
					pellaNo.Manager.gtEffectManager.RemoveButton(hash);
				}
				else
				{
					gtLogger.LogWarning("objects", "Object button contains no \"Unique ID\" and cannot be updated");
					return;
				}
				break;
			case ESceneButtonType.Animation:
			default:
				return;
			}
			
			pellaNo.Manager.gtEffectManager.MakeButton(parentScene, this, OnClick);
			if (callbackType == EButtonCallbackType.Both || 
			    callbackType == EButtonCallbackType.Method)
			{
				SetupDelegate();
			}
		}
		else
		{
			gtLogger.LogWarning("objects", "Buttons only need to be manually updated at runtime");
		}
	}

	/// <summary>
	/// Walks the same qualifying methods as FindMethod and fills the on and off slots from the
	/// methods whose hash matches selectedMethodId and offSelectedMethodId. Only empty slots are
	/// filled, so delegates bound by an earlier call are kept. Non-toggle buttons stop once the on
	/// callback is found, and toggles stop once both are.
	/// </summary>
	public void SetupDelegate()
	{
		ButtonCallbacks callbacks = parentScene.GetComponent<ButtonCallbacks>();
		if (callbacks != null)
		{
			System.Type t = callbacks.GetType();
			int count = 0;
			foreach (MethodInfo mtd in t.GetMethods())
			{
				if (mtd.DeclaringType != t || mtd.GetParameters().Length > 1)
				{
					continue;
				}

				string f = mtd.Name + "(";
				if (mtd.GetParameters().Length > 0)
				{
					ParameterInfo param = mtd.GetParameters()[0];
					if (param != null)
					{
						f += param.ParameterType.Name + " " + param.Name;
					}
				}
				f += ")";
				int fhash = gtHelpers.Hash(f);

				// When one method is chosen for both on and off, only the on slot gets it.
				if (callbackFunction == null && selectedMethodId == fhash)
				{
					callbackFunction = FindDelegate(callbacks, mtd);
				}
				else if (offCallbackFunction == null && offSelectedMethodId == fhash)
				{
					offCallbackFunction = FindDelegate(callbacks, mtd);
				}

				if (buttonStyle != EButtonStyle.Toggle && callbackFunction != null)
				{
					return;
				}

				if (callbackFunction != null && offCallbackFunction != null)
				{
					return;
				}

				++count;
			}
		}
		else 
		{
			gtLogger.LogWarning("objects", "No Callback Script. Attach a script that inherits from \"ButtonCallbacks.cs\" to populate list of possible methods for buttons.");
		}
	}

	/// <summary>
	/// The flag is stored before anything is forwarded. Object buttons whose ID hash is 5381 keep
	/// only the stored flag, and animation buttons are never forwarded.
	/// </summary>
	public void SetEnabled(bool state)
	{
		isEnabled = state;
		switch (buttonType)
		{
			case ESceneButtonType.Sprite:
				if (!state)
				{
					pellaNo.Manager.gtEffectManager.DisableButton(parentScene, buttonInfo.selectedNormalSpriteName, true);
				}
				else
				{
					pellaNo.Manager.gtEffectManager.EnableButton(parentScene, buttonInfo.selectedNormalSpriteName);
				}
				break;
			case ESceneButtonType.Object:
				int hash = gtHelpers.Hash(uniqueID);
				if (hash != 5381)
				{
					if (!state)
					{
						pellaNo.Manager.gtEffectManager.DisableButton(hash, true);
					}
					else
					{
						pellaNo.Manager.gtEffectManager.EnableButton(hash);
					}
				}
				break;
		}
	}

	public void EditorUpdate(gtSceneObject sceneObject)
	{
		buttonInfo.Update(sceneObject, buttonType);
	}
	#endregion

	#region Private
	private SceneButtons.ButtonDelegate callbackFunction;
	private SceneButtons.ButtonDelegate offCallbackFunction;
	private gtSceneObject parentScene;

	/// <summary>
	/// Tries three delegate shapes in turn: no parameter, an object parameter, then a gtEvent
	/// parameter, and records the matching paramType for Call. With false as the last argument,
	/// CreateDelegate returns null instead of throwing, so a method that fits none of them yields
	/// null and its slot stays empty. Trying the object shape before the gtEvent one decides the
	/// paramType of any method that could bind both ways.
	/// </summary>
	private SceneButtons.ButtonDelegate FindDelegate(ButtonCallbacks buttonCallbacks, MethodInfo method)
	{
		// Create callback functions
		// There are three possible types this needs to consider
		SceneButtons.ButtonDelegate delegateParam = new SceneButtons.ButtonDelegate();

		// callbacks without parameters
		var delObj = System.Delegate.CreateDelegate(typeof(SceneButtons.ButtonDelegate.GenericEventCallback), buttonCallbacks, method, false) as 
		             SceneButtons.ButtonDelegate.GenericEventCallback;
		if (delObj == null)
		{
			// general callbacks
			var delEvent = System.Delegate.CreateDelegate(typeof(SceneButtons.ButtonDelegate.GenericEventCallbackParam), buttonCallbacks, method, false) as 
			               SceneButtons.ButtonDelegate.GenericEventCallbackParam;
			if (delEvent == null)
			{
				// gtEvent callbacks
				var delObjParam = System.Delegate.CreateDelegate(typeof(SceneButtons.ButtonDelegate.GenericEventCallbackEvent), buttonCallbacks, method, false) as 
				                  SceneButtons.ButtonDelegate.GenericEventCallbackEvent;
				if (delObjParam != null)
				{
					delegateParam.method = delObjParam;
					delegateParam.paramType = typeof(gtEvent);
					return delegateParam;
				}
			}
			else
			{
				delegateParam.method = delEvent;
				delegateParam.paramType = typeof(object);
				return delegateParam;
			}
		}
		else
		{
			delegateParam.method = delObj;
			delegateParam.paramType = null;
			return delegateParam;
		}

		return null;
	}

	/// <summary>
	/// Only the Method and Both callback types fire. A toggle flips isOn first, so starting from
	/// false, clicks alternate between the on and off callbacks; other styles run the on callback
	/// every time.
	/// </summary>
	private void OnClick(gtEvent pEvent)
	{
		if (callbackType == EButtonCallbackType.Both ||
		    callbackType == EButtonCallbackType.Method)
		{
			if (buttonStyle == EButtonStyle.Toggle)
			{
				isOn = !isOn;
				if (isOn)
				{
					if (callbackFunction != null)
					{
						callbackFunction.Call(pEvent, null);
					}
				}
				else
				{
					if (offCallbackFunction != null)
					{
						offCallbackFunction.Call(pEvent, null);
					}
				}
			}
			else
			{
				if (callbackFunction != null)
				{
					callbackFunction.Call(pEvent, null);
				}
			}
		}
	}
	#endregion
}
}
