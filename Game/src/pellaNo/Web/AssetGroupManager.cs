/*
 * Tracks which server-side asset groups this device belongs to. UpdateGroups, JoinGroup and
 * LeaveGroup each build a URL from Host and gtDevice.DeviceGUID, then send it through a gtRequest
 * on a new GameObject. Every reply goes to updateGroupCb, which rebuilds the joined and unjoined
 * lists from the response JSON. The lists therefore change only when a reply arrives. DeviceGUID
 * stays empty until gtDevice.CreateDeviceID has run.
 */
namespace pellaNo.Web {
	using System;
	using System.Collections.Generic;
	using pellaNo.Utilities;
	using pellaNo.Manager;
	using MiniJSON;
	using UnityEngine;

	public class AssetGroupManager {
		private  List<string> joinedGroups;
		private  List<string> unjoinedGroups;
		private  List<GroupDesc> groups;

		public AssetGroupManager(string host) {
			Host = host;
			groups = new List<GroupDesc>();
			// set the initial joined groups
			unjoinedGroups = new List<string>();
			joinedGroups = new List<string>();
		}

		public List<string> JoinedGroups {
			get { return joinedGroups; }
		}

		public List<string> UnjoinedGroups {
			get { return unjoinedGroups; }
		}

		public string Host { get; set; }

		public bool IsMember(string group) {
			return joinedGroups.Contains(group);
		}


		//------------------------------------------------------------------
		// Sends a request to update the groups
		//
		public void UpdateGroups() {
			// When networking is disabled, no request is sent and the lists keep their current
			// contents.
			if (gtGameManager.instance.disableNetwork) {
				return;
			}

			string url = Host + "?deviceid=" + gtDevice.DeviceGUID;
			GameObject asyncwww = new GameObject("asset_Group_Request", typeof(gtRequest));
			gtRequest www = asyncwww.GetComponent<gtRequest>();
			www.Init(5.0f, false, true);
			www.SetUrl(url);
			www.CallOnComplete += updateGroupCb;
			www.Method = gtRequest.RequestMethod.Get;
			www.Send(string.Empty);
		}

		//------------------------------------------------------------------
		// Sends a post request to join a particular group
		//
		public bool JoinGroup(string groupName) {
			// For Host "h" and group "beta", the URL is h_join/beta?deviceid= followed by the
			// GUID. The returned bool reflects only the error code from Send, not the server's
			// answer.
			string url = Host + "_join/" + groupName + "?deviceid=" + gtDevice.DeviceGUID;
			GameObject asyncwww = new GameObject("asset_Group_Request", typeof(gtRequest));
			gtRequest www = asyncwww.GetComponent<gtRequest>();
			www.Init(5.0f, false, true);
			www.SetUrl(url);
			www.CallOnComplete += updateGroupCb;
			www.Method = gtRequest.RequestMethod.Post;
			var err = www.Send(string.Empty);
			return err == BlErrorCode.kSuccess;
		}

		//------------------------------------------------------------------
		// Sends a post request to leave a particular group
		//
		public bool LeaveGroup(string groupName) {
			string url = Host + "_leave/" + groupName + "?deviceid=" + gtDevice.DeviceGUID;
			GameObject asyncwww = new GameObject("asset_Group_Request", typeof(gtRequest));
			gtRequest www = asyncwww.GetComponent<gtRequest>();
			www.Init(5.0f, false, true);
			www.SetUrl(url);
			www.CallOnComplete += updateGroupCb;
			www.Method = gtRequest.RequestMethod.Post;
			var err = www.Send(string.Empty);
			return err == BlErrorCode.kSuccess;
		}

		//------------------------------------------------------------------
		// Callback for gtRequest GroupUpdate
		// Attempts to call the update callback, and sets the joined and unjoined
		// groups to the appropriate values.
		//
		private void updateGroupCb(gtResponse response) {
			// A reply with any status other than 200 leaves the previous lists untouched.
			if (response.StatusCode != 200) {
				return;
			}

			try {
				// The lists are cleared before parsing, so they end up empty if the reply fails to
				// parse, lacks a "groups" key, or has a "groups" value that is not a dictionary.
				groups.Clear();
				joinedGroups.Clear();
				unjoinedGroups.Clear();

				Dictionary<string, object> dict = Json.Deserialize(response.ResponseString) as Dictionary<string, object>;
				if (dict == null) {
					gtLogger.Log("web", "AssetGroupManager failed to JSON parse the response from the server: " + response.ResponseString);
					return;
				}

				object groupsObj = dict["groups"];
				if (groupsObj is Dictionary<string, object>) {
					foreach (var item in (Dictionary<string, object>)groupsObj) {
						// Each value must be a JSON boolean; any other value throws here, and the
						// catch leaves the lists filled only up to that entry. Example:
						// {"groups":{"beta":true,"qa":false}} yields joined [beta] and unjoined
						// [qa].
						var isMember = (System.Boolean)item.Value;
						groups.Add(new GroupDesc(isMember, item.Key));
						if (isMember) {
							joinedGroups.Add(item.Key);
						}else {
							unjoinedGroups.Add(item.Key);
						}
					}
				}
			}catch (System.Exception e) {
				gtLogger.Log("web", e.Message);
			}
		}

		//------------------------------------------------------------------
		// Describes a AssetGroup. Used mainly for a group selection screen.
		private sealed class GroupDesc {
			public bool IsMember;
			public string Name;

			public GroupDesc(bool isMember, string name) {
				IsMember = isMember;
				Name = name;
			}
		}

	}
}
