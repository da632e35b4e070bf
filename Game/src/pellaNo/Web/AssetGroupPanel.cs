/*
 * Draws an IMGUI overlay of the asset groups held by the manager passed to AssetGroupMgr. Clicking
 * a joined group sends a leave request and clicking an unjoined one sends a join request; the
 * lists update once the server replies. TogglePanel enables the component stored in the static
 * Panel field, and the Close button disables it.
 */
namespace pellaNo.Web {
	using System;
	using UnityEngine;

	public class AssetGroupPanel : MonoBehaviour {
		private GUISkin skin;
		public static AssetGroupPanel Panel;
		public AssetGroupPanel() {}

		private static AssetGroupManager assetGroupMgr = null;
		public static AssetGroupManager AssetGroupMgr { set { assetGroupMgr = value; } }

		//-------------------------------------------------------------------------
		// Command:    toggle_asset_group
		// Action:     enables the asset group panel
		//
		// 'toggle_asset_group'
		//
		public static string TogglePanel(int cmdName, string[] args) {
			// TogglePanel only turns the panel on, and it does not read its arguments.
			if (Panel == null) {
				return "Error:  didnt find panel";
			}
			Panel.enabled = true;
			return "Asset Group Panel enabled";
		}

		public void Awake() {
			var boxColor = Color.black;
			boxColor.a = 0.8f;
			// A 1x1 texture filled with 80% opaque black stretches to tint the whole box
			// background.
			skin = ScriptableObject.CreateInstance<GUISkin>();
			skin.box.normal.background = new Texture2D(1,1);
			skin.box.normal.background.SetPixel(0, 0, boxColor);
			skin.box.normal.background.Apply();
		}

		public void OnGUI() {
			// check if the asset group manager was initialized
			if (assetGroupMgr == null) {
				return;
			}

			// setup background
			GUI.Box(new Rect(5, 5, Screen.width-10, Screen.height-10), "Asset Groups", skin.box);

			GUILayout.BeginArea(new Rect(25, 25, 250, Screen.height-50));
				GUILayout.Label("Joined Groups");
				// The background colour set here tints every following button until it is changed.
				GUI.backgroundColor = Color.green;
				foreach (var group in assetGroupMgr.JoinedGroups) {
					if (GUILayout.Button(group)) {
						assetGroupMgr.LeaveGroup(group);
					}
				}
			GUILayout.EndArea();

			GUILayout.BeginArea(new Rect(300, 25, 250, Screen.height-25));
				GUILayout.Label("Unjoined Groups");
				GUI.backgroundColor = Color.red;
				foreach (var group in assetGroupMgr.UnjoinedGroups) {
					if (GUILayout.Button (group)) {
						assetGroupMgr.JoinGroup(group);
					}
				}
			GUILayout.EndArea();

			GUI.backgroundColor = Color.red;
			if (GUI.Button(new Rect(Screen.width-150, 30, 100, 50), "Close")) {
				this.enabled = false;
			}
		}
	}
}
