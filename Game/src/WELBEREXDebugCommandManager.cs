/*
 * Registers a set of developer console commands with gtDebugConsole in Init. Each handler takes a
 * command id and the argument words and returns the text the console shows. The quest commands
 * hash their arguments and pass them to QuestDataManager when it exists. The network commands
 * build a gtRequest on a new GameObject and log the reply through one shared callback. The three
 * toggle commands flip a bool field, so successive calls alternate between pausing or hiding scene
 * objects and restoring exactly the objects recorded on the previous call.
 */
using UnityEngine;
using System;
using pellaNo;
using pellaNo.gtDebug;
using pellaNo.Objects;
using pellaNo.Manager;
using System.Collections.Generic;
using System.Text;
using pellaNo.UI;
using pellaNo.Web;
using MiniJSON;
using pellaNo.GameSystems;
using pellaNo.Rendering;

public class WELBEREXDebugCommandManager
{
	/// <summary>
	/// Each network test command overwrites its field with the request it just created, so the
	/// field only ever refers to the most recent request of that kind.
	/// </summary>
	private gtRequest testWWWPOSTRequest;
	private gtRequest testWWWGETRequest;
	private gtRequest testWWWERRORRequest;

	/// <summary>
	/// Maps each paused AnimationState to its speed before the pause. Filled when background
	/// animations are switched off and set back to null once the speeds are restored.
	/// </summary>
	private Dictionary<AnimationState, float> animationToPrePauseSpeedMap;
	/// <summary>
	/// Stores each paused SkeletonAnimation's timeScale before the pause. It has the same lifetime
	/// as animationToPrePauseSpeedMap.
	/// </summary>
	private Dictionary<SkeletonAnimation, float> prePauseSkeletonAnimationMap;

	/// <summary>
	/// Non-Privomex skeletons this class deactivated; only these are reactivated, so skeletons already
	/// inactive stay inactive.
	/// </summary>
	private List<SpineScene> activeSkeletons;
	private SpineScene privomexSkeleton;

	/// <summary>
	/// TestCommandBufferCallback returns false once this value is zero or less, and true otherwise.
	/// </summary>
	private int commandBufferLimit = 4;
	/// <summary>
	/// The flags start true, so the first call of each toggle pauses or hides, and the next call
	/// restores.
	/// </summary>
	private bool backgroundAnimationsOn = true;
	private bool characterVisibilityOn = true;
	private bool privomexVisibilityOn = true;

	public void Init()
	{
		// Each registration pairs a console name and help text with a handler of the form (int,
		// string[]) returning string. No command can be reached until Init has run.
		gtDebugConsole.AddCommand("startquest", "Starts a quest.", StartQuest);
		gtDebugConsole.AddCommand("completegoal", "Completes a goal that matches the data.", CompleteGoal);
		gtDebugConsole.AddCommand("collectquest", "Collects a quest", CollectQuest);
		gtDebugConsole.AddCommand("networkPOST", "Sends a test message using the blNetwork code.", TestPOSTMessage);
		gtDebugConsole.AddCommand("networkGET", "Sends a test message using the blNetwork code.", TestGETMessage);
		gtDebugConsole.AddCommand("testlist", "Tests the list manager functionality.", TestListManager);
		gtDebugConsole.AddCommand("teststrings", "Tests the string manager functionality.", TestStringManager);
		gtDebugConsole.AddCommand("testcmb", "Tests the CommandBufferManager by calling RunCommandBufferImmediate on the given file.", TestCommandBuffer);
		gtDebugConsole.AddCommand("abgroup", "Prints your current AB group", PrintABGroup);
		gtDebugConsole.AddCommand("resettext", "Forces all UI Text objects in the scene to reset", ResetText);
		gtDebugConsole.AddCommand("togglebganimations", "Toggles background animations", ToggleBackgroundAnimations);
		gtDebugConsole.AddCommand("togglecharacters", "Toggles non Privomex NPCs", ToggleCharacterVisibility);
		gtDebugConsole.AddCommand("togglekaty", "Toggles Privomex NPC", TogglePrivomexVisibility);
	}

	//--------------------------------DEBUG COMMANDS--------------------------

	string StartQuest (int commandName, string[] args)
	{
		if (args.Length == 0) {
			return "Not enough args.";
		}

		// The console splits input into words, so they are joined back with single spaces. For
		// example, "startquest first day" hashes "first day". The success message is returned even
		// when QuestDataManager does not exist.
		string quest_name = args[0];

		for (int i = 1; i < args.Length; i++) {
			quest_name = quest_name + " " + args[i];
		}

		if (gtSingleton<QuestDataManager>.Exists()) {
			gtSingleton<QuestDataManager>.Instance.StartQuest (gtHelpers.Hash (quest_name));
		}
		
		return "Started quest " + quest_name;
	}

	string CompleteGoal (int commandName, string[] args)
	{
		if (args.Length < 2) {
			return "Not enough args.";
		}

		// Quest and goal must each be a single word. A missing condition or value stays 0. For
		// example, "completegoal q1 g1 tap 3" passes Hash("q1"), Hash("g1"), Hash("tap"), 3.
		// Convert.ToInt32 throws FormatException on non-numeric text.
		int quest_name = gtHelpers.Hash(args[0]);
		int goal_name = gtHelpers.Hash(args[1]);
		int condition = 0;
		int value = 0;

		if (args.Length > 2) {
			condition = gtHelpers.Hash(args[2]);
		}
		if (args.Length > 3) {
			value = Convert.ToInt32(args[3]);
		}

		if (gtSingleton<QuestDataManager>.Exists()) {
			gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(quest_name, goal_name, condition, value);
		}

		return "Attempted goal progress.";
	}

	string CollectQuest (int commandName, string[] args)
	{
		if (args.Length == 0) {
			return "Not enough args.";
		}

		// Multi-word quest names are rejoined here exactly as in StartQuest, so both commands hash
		// the same string for the same input.
		string quest_name = args[0];
		
		for (int i=1; i<args.Length; i++)
		{
			quest_name += " " + args[i];
		}
		
		if (gtSingleton<QuestDataManager>.Exists()) {
			gtSingleton<QuestDataManager>.Instance.CollectQuest (gtHelpers.Hash (quest_name));
		}

		return "Attempted collecting a quest.";
	}

	string TestPOSTMessage (int commandName, string[] args)
	{
		// The GameObject is created with the gtRequest component already attached, so GetComponent
		// finds it straight away.
		GameObject network_post = new GameObject("network_post", typeof(gtRequest));
		testWWWPOSTRequest = network_post.GetComponent<gtRequest>();
		int msg_type = 10;
		string from_uuid = "001";
		string recip_uuid = "100";

		// This nested dictionary is serialized as a JSON object under the "msg_data" key of the
		// message body.
		Dictionary<string, object> msg_data = new Dictionary<string, object>();
		msg_data.Add("item_name", "c_hair_1");
		msg_data.Add("dialog_title", "Unlock");
		msg_data.Add("msg", "Thanks for playing!");
		msg_data.Add("count", 1);

		string min_recip_ver = "0.0.0";

		// Dictionary to MiniJSON
		Dictionary<string, object> messageBody = new Dictionary<string, object>();				
		messageBody["msg_data"] = msg_data;
		messageBody["recip_uuid"] = recip_uuid;
		messageBody["from_uuid"] = from_uuid;
		messageBody["msg_type"] = msg_type;
		messageBody["min_recip_ver"] = min_recip_ver;
		string strJson = Json.Serialize(messageBody, true);
		
		testWWWPOSTRequest.Init(5.0f, true, true);
		// The completion callback is attached before Send so that it is already registered when
		// the reply arrives.
		testWWWPOSTRequest.CallOnComplete += debug_CompleteCallBack;
		testWWWPOSTRequest.Method = gtRequest.RequestMethod.Post;
		testWWWPOSTRequest.BodyData = strJson;
		
		// The POST and GET tests both target debugServer.gamePath followed by "/msg/1".
		testWWWPOSTRequest.AppendUrl(gtNetworkManager.Instance.debugServer.gamePath + "/msg/1");

		// When the network is disabled, the request object stays in the scene configured but
		// unsent, and the error text is returned instead.
		if(!gtGameManager.instance.disableNetwork)
			testWWWPOSTRequest.Send("YOUR_POST_REQUEST_KEY");
		else return "Network is disabled! Unable to send message, check your GameManager Settings";

		return "test POST message sent!";
	}

	string TestGETMessage (int commandName, string[] args)
	{	
		GameObject network_get = new GameObject("network_get", typeof(gtRequest));
		testWWWGETRequest = network_get.GetComponent<gtRequest>();

		testWWWGETRequest.Init(5.0f, true, true);
		testWWWGETRequest.CallOnComplete += debug_CompleteCallBack;
		testWWWGETRequest.Method = gtRequest.RequestMethod.Get;
		testWWWGETRequest.AppendUrl(gtNetworkManager.Instance.debugServer.gamePath + "/msg/1");

		if(!gtGameManager.instance.disableNetwork)
			testWWWGETRequest.Send("YOUR_GET_REQUEST_KEY");
		else return "Network is disabled! Unable to send message, check your GameManager Settings";

		return "test GET message sent!";
	}

	/// <summary>
	/// A null response logs only the start and end lines. Otherwise the status, headers and body
	/// are logged. In the body, braces and brackets are replaced by spaces, so {"a":[1]} is logged
	/// as  "a": 1  with the spaces standing where the brackets were.
	/// </summary>
	void debug_CompleteCallBack(gtResponse response)
	{
		gtLogger.Log("Callback happened!");

		if (response != null)
		{
			string remap = response.ResponseString;
			gtLogger.Log("web","Got response with status code {0}, {1}",response.StatusCode, response.GetStatusString());
			gtLogger.Log("web","{0}", response.headersToString());

			if (!string.IsNullOrEmpty(remap)) {
				remap = remap.Replace ("}", " ");
				remap = remap.Replace ("{", " ");
				remap = remap.Replace ("]", " ");
				remap = remap.Replace ("[", " ");

				gtLogger.Log ("web", "BODY: {0}", remap);
			}
			else {
				gtLogger.Log ("web", "No Response Body");
			}
		}

		gtLogger.Log("Callback Ended!");
	}

	string TestListManager (int commandName, string[] args)
	{
		string returnString = string.Empty;
		// Apart from the FillInString call on the fixed text "NO MO", every line of this report is
		// a fixed string.
		returnString += "GetItemAtIndex => GONE\n";
		string str = "NO MO";
		returnString += "GetRandomItem => " + str + "\n";

		returnString += "FillInString(" + str + ") => " + gtVariableTable.FillInString(str) + "\n";

		return returnString;
	}

	string TestStringManager (int commandName, string[] args)
	{
		string returnString = string.Empty;
		// Looks up the "foo" and "bar" entries by their hashed keys and prints whatever the string
		// manager returns for each.
		returnString += "foo: " + gtScriptableObject<pellaNo.Manager.gtStringManager>.Instance.GetString(gtHelpers.Hash("foo")) + "\n";
		returnString += "bar: " + gtScriptableObject<pellaNo.Manager.gtStringManager>.Instance.GetString(gtHelpers.Hash("bar")) + "\n";
		return returnString;
	}
	
	string TestCommandBuffer (int cmdName, string[] args)
	{
		if (args.Length == 0) {
			return "Usage: testcmb <file path>";
		}
		
		// The Exists check runs before Instance is touched. Only args[0] is used as the file path;
		// any further words are ignored.
		if (!gtStaticComponent<pellaNo.Manager.gtCommandBufferManager>.Exists()) {
			return "CommandBufferManager doesn't exist, have you added it as a static component to the GameManager?";
		}

		gtStaticComponent<pellaNo.Manager.gtCommandBufferManager>.Instance.RunCommandBuffer(args[0], TestCommandBufferCallback);

		return "Running command buffer...";
	}
	
	bool TestCommandBufferCallback(gtCommand cmd) {
		if (commandBufferLimit <= 0) {
			return false;
		}
		
		gtLogger.Log("CmdBuffer","--- cmd: {0} ---", cmd.Name);
		// Each parameter's value has GetType called on it, so every value must be non-null.
		foreach (KeyValuePair<string,object> pair in cmd.Parameters) {
			gtLogger.Log("CmdBuffer", "PARAM | name: {0}, value: {1}, type: {2}", pair.Key, pair.Value, pair.Value.GetType());
		}
		
		return true;
	}

	string PrintABGroup (int commandName, string[] args)
	{
		// GetABGroup is called twice: once for the log and once for the returned text.
		gtLogger.Log("DEBUG", "Your ABGroup is {0}", gtHelpers.GetABGroup());
		return Convert.ToString(gtHelpers.GetABGroup());
	}

	string ResetText(int cmd, string[] args) {

		bool forceRefresh = false;
		if(args.Length > 0) {
			// The comparison is case-insensitive, so "Y", "TRUE" and "Yes" all force a refresh.
			// Any other word, such as "1", leaves forceRefresh false.
			if(args[0].ToLower() == "y" || args[0].ToLower() == "true" || args[0].ToLower() == "yes") {
				forceRefresh = true;
			}
		}
		// Unity's FindObjectsOfType skips inactive objects, so the returned count covers only
		// active gtUIText components.
		gtUIText[] uiTextList = UnityEngine.Object.FindObjectsOfType<gtUIText>();
		foreach (gtUIText uiText in uiTextList) {
			uiText.ResetText(forceRefresh);
		}
		return "Reset " + uiTextList.Length + " text objects in scene";
	}

	string ToggleBackgroundAnimations(int commandName, string[] args) {
		// The flag is flipped first, so false here means the command was just switched off and the
		// animations must be paused.
		backgroundAnimationsOn = !backgroundAnimationsOn;
		if(!backgroundAnimationsOn) {
			// pause background animations
			string[] backgroundSceneGroupNames = {
				"0 - Background",
				"1 - Middleground"
			};

			// Fresh maps are built on every pause, so each resume restores only what this pause
			// recorded.
			animationToPrePauseSpeedMap = new Dictionary<AnimationState, float>();
			prePauseSkeletonAnimationMap = new Dictionary<SkeletonAnimation, float>();

			foreach(string backgroundSceneGroupName in backgroundSceneGroupNames) {
				// GameObject.Find matches an active object by exact name. A group that is absent
				// or inactive is skipped.
				GameObject backgroundSceneGroup = GameObject.Find(backgroundSceneGroupName);
				if(backgroundSceneGroup != null) {
					var animations = backgroundSceneGroup.GetComponentsInChildren<Animation>();
					if(animations != null) {
						foreach(Animation animation in animations) {
							// Enumerating an Animation yields its AnimationStates. Each speed is
							// saved before being set to 0, so resume can put back per-clip speeds,
							// for example 1.5, instead of a single default.
							foreach(AnimationState animState in animation) {
								animationToPrePauseSpeedMap.Add(animState, animState.speed);
								animState.speed = 0f;
							}
						}
					}

					var skeletonAnimations = backgroundSceneGroup.GetComponentsInChildren<SkeletonAnimation>();
					if(skeletonAnimations != null) {
						foreach(SkeletonAnimation skeletonAnim in skeletonAnimations) {
							// Spine skeletons are frozen through timeScale rather than speed, and
							// their previous value is saved the same way.
							prePauseSkeletonAnimationMap.Add(skeletonAnim, skeletonAnim.timeScale);
							skeletonAnim.timeScale = 0f;
						}
					}
				}
			}
		}
		else {
			// resume background animations
			if(animationToPrePauseSpeedMap != null) {
				// After restoring, the maps are set to null, so a resume without a preceding pause
				// changes nothing.
				foreach(var pair in animationToPrePauseSpeedMap) {
					pair.Key.speed = pair.Value;
				}
				animationToPrePauseSpeedMap = null;
			}
			if(prePauseSkeletonAnimationMap != null) {
				foreach(var pair in prePauseSkeletonAnimationMap) {
					pair.Key.timeScale = pair.Value;
				}
				prePauseSkeletonAnimationMap = null;
			}
		}

		return "Background animations are " + (backgroundAnimationsOn ? "Enabled" : "Disabled");
	}

	string ToggleCharacterVisibility(int commandName, string[] args) {
		characterVisibilityOn = !characterVisibilityOn;
		if(!characterVisibilityOn) {
			activeSkeletons = new List<SpineScene>();
			// Only NPC components on active objects are found, and only their child skeletons are
			// considered.
			KPPNPCComponent[] NPCs = (KPPNPCComponent[]) GameObject.FindObjectsOfType(typeof(KPPNPCComponent));
			foreach (KPPNPCComponent npc in NPCs) {
				SpineScene[] skeletons = npc.GetComponentsInChildren<SpineScene>();
				foreach (SpineScene skeleton in skeletons) {
					// Only active skeletons not named PRIVOMEX (any case) are hidden and recorded, so
					// resume shows exactly these.
					if(skeleton.gameObject.activeSelf && skeleton.name.ToUpper() != "PRIVOMEX") {
						activeSkeletons.Add(skeleton);
						skeleton.gameObject.SetActive(false);
					}
				}
			}
		}
		else if(activeSkeletons != null){
			// Only the recorded skeletons are reactivated, and the list is then cleared to null.
			foreach(SpineScene skeleton in activeSkeletons) {
				skeleton.gameObject.SetActive(true);
			}
			activeSkeletons = null;
		}

		return "Non Privomex Characters are " + (characterVisibilityOn ? "Visible" : "Hidden");
	}

	string TogglePrivomexVisibility(int commandName, string[] args) {
		privomexVisibilityOn = !privomexVisibilityOn;
		if(!privomexVisibilityOn) {
			// This search covers every active SpineScene in the scene, not only those under NPC
			// components.
			SpineScene[] skeletons = (SpineScene[]) GameObject.FindObjectsOfType(typeof(SpineScene));
			foreach (SpineScene skeleton in skeletons) {
				// Only the first active skeleton named PRIVOMEX is hidden; any others stay visible.
				if(skeleton.gameObject.activeSelf && skeleton.name.ToUpper() == "PRIVOMEX") {
					// The hidden skeleton is stored so the next call re-enables this exact object.
					// If none matched, the field stays null and the next call only flips the flag
					// back.
					privomexSkeleton = skeleton;
					skeleton.gameObject.SetActive(false);
					break;
				}
			}
		}
		else if(privomexSkeleton != null) {
			privomexSkeleton.gameObject.SetActive(true);
			privomexSkeleton = null;
		}

		return "Privomex NPC is " + (privomexVisibilityOn ? "Visible" : "Hidden");
	}
}
