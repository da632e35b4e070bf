/*
 * Fetches an update manifest from a full URL and applies it. A server timestamp sets the device
 * time offset, a bundle list replaces the needed bundles, and a constant list reloads the remote
 * constants manager. Check starts the GET and stores the caller's callback. updateCheckCb then
 * parses the JSON and reports success with the bundle count, or false and zero on a bad status,
 * unparsable JSON or any exception. The callback is held in one property, so a second Check before
 * the first answers sends the first result to the newer callback.
 */
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace pellaNo.Web
{
    /// <summary>
    /// Location and version of one bundle named in the manifest; both are fixed at construction.
    /// </summary>
    public class gtBundleDef
    {
        public gtBundleDef(string in_url, int in_version)
        {
            url = in_url;
            version = in_version;
        }

        public string url { get; private set; }
        public int version { get; private set; }
    }

    public class gtUpdater
    {
        private List<gtBundleDef> _bundles;

        public gtUpdater()
        {
            _bundles = new List<gtBundleDef>();   
        }

        public delegate void UpdaterCb(
            bool success, 
            int numAssets, 
            string updateTitle, 
            string updateMsg, 
            object pAppJSONNode
        );

        /// <summary>
        /// Returns the live list, not a copy. It is refilled in place when a manifest carries
        /// unity_bundles and otherwise keeps its earlier entries.
        /// </summary>
        public List<gtBundleDef> NeededBundles {
            get { return _bundles; }
        }

        /// <summary>
        /// Callers can replace the callback but not read it.
        /// </summary>
        public UpdaterCb m_updaterCb { private get; set; }

        public bool Check(string url, UpdaterCb updaterCb)
        {

            if (!gtGameManager.instance.disableNetwork) {
                GameObject reqObj = new GameObject(
					"network_Messager_Send", 
					typeof(gtRequest));
                
                gtRequest req = reqObj.GetComponent<gtRequest>();
                
                m_updaterCb = updaterCb;
                
                req.Init(timeOut: 5f, useDefaultUrl: false);
                req.SetUrl(url);
                req.CallOnComplete = updateCheckCb;
                req.Method = gtRequest.RequestMethod.Get;

                // No salt is passed, so the hash header is computed with an empty salt.
                return req.Send() == BlErrorCode.kSuccess;
            }
            return false;
        }

        private void loadUnityBundleList(List<object> bundles)
        {
            try {
                // Read into a new list first, so a KeyNotFoundException part-way through leaves
                // the previous entries. A missing key is logged and rethrown; cast failures are
                // not caught here. Both reach updateCheckCb.
                List<gtBundleDef> loaded = new List<gtBundleDef>();
                for (int i = 0; i < bundles.Count; ++i) {
                    Dictionary<string, object> bundleInfo = (Dictionary<string, object>) bundles[i];
                    string url = (string)bundleInfo["url"];
                    // Convert.ToInt32 accepts a JSON number or a numeric string, such as 3 or "3".
                    int version = Convert.ToInt32(bundleInfo["version"]);
                    
                    loaded.Add(new gtBundleDef(url, version));
                }
                _bundles.Clear();
                _bundles.AddRange(loaded);
                
                gtLogger.Log("web", "Loaded up " + _bundles.Count + " bundle defs");
            } catch (KeyNotFoundException e) {
                gtLogger.LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Reset runs first, so constants missing from the new list disappear even if every entry
        /// then fails.
        /// </summary>
        private void readRemoteConstants(List<object> consts)
        {
            // Reset the constants manager.
            gtStaticComponent<gtNetworkManager>.Instance.RemoteConstantManager.Reset();

            foreach (Dictionary<string, object> c in consts) {
                try {

                    // Are we expired?
                    uint expiry = Convert.ToUInt32((string)c["expiry"]);
                    uint liveAt = Convert.ToUInt32((string)c["live_at"]);
                    // Times are seconds since 1970, and a zero live_at or expiry means no limit on
                    // that side. With now at 50, a live_at of 100 skips the entry. With now at
                    // 100, an expiry of 100 also skips it, because expiry is exclusive.
                    uint now = gtHelpers.SecondsSince1970(false);
                    if (liveAt > 0 && now < liveAt) 
                    {
                        continue;
                    }

                    if (expiry > 0 && now >= expiry)
                    {
                        continue;
                    }

                    if ((string)c["type"] == "uint") {
                        // uint and int values are parsed as double and then truncated toward zero;
                        // for example, "3.9" becomes 3.
                        double val = Convert.ToDouble((string)c["value"]);
                        gtStaticComponent<gtNetworkManager>
                            .Instance.RemoteConstantManager.AddRemoteConst((string)c["name"], (uint)val);
                    } else if ((string)c["type"] == "int") {
                        double val = Convert.ToDouble((string)c["value"]);
                        gtStaticComponent<gtNetworkManager>
                            .Instance.RemoteConstantManager.AddRemoteConst((string)c["name"], (int)val);
                    } else if ((string)c["type"] == "float") {
                        gtStaticComponent<gtNetworkManager>
                            .Instance.RemoteConstantManager.AddRemoteConst((string)c["name"], Convert.ToDouble((string)c["value"]));
                    } else if ((string)c["type"] == "string") {
                        // String constants read string_val rather than value, and an unrecognized
                        // type is skipped without a log.
                        gtStaticComponent<gtNetworkManager>
                            .Instance.RemoteConstantManager.AddRemoteConst((string)c["name"], (string)c["string_val"]);
                    }
                }
                catch (SystemException e) {
                    // Missing keys, bad formats and duplicate names skip only this entry, and the
                    // loop goes on.
                    gtLogger.Log("web", "Exception reading in consts:");
                    gtLogger.Log(e.Message);
                }
            }
        }
        
        private void updateCheckCb(gtResponse response)
        {
            // A response without a status header has StatusCode 0 and also ends up here.
            if (response.StatusCode != 200) {
                m_updaterCb(false, 0, string.Empty, string.Empty, null);
                return;
            }
            
            try {
                Dictionary<string, object> respData
                    = MiniJSON.Json.Deserialize(response.ResponseString) as Dictionary<string, object>;
                
                if (respData == null) {
                    m_updaterCb(false, 0, string.Empty, string.Empty, null);
                    return;
                }
                
                // check timestamps
                if ((respData.ContainsKey("ts")) && (respData["ts"] != null)) {
                    int ts = Convert.ToInt32(respData["ts"]);
                    setTime(ts);
                }

                // check for any unity bundles
                if (respData.ContainsKey("unity_bundles") && respData["unity_bundles"] != null) {
                    // If the bundle list throws, constants are not read and the catch reports
                    // failure, while NeededBundles keeps its earlier entries.
                    loadUnityBundleList((List<object>)respData["unity_bundles"]);
                }

                // check for any remote consts
                if (respData.ContainsKey("consts") && respData["consts"] != null) {
                    readRemoteConstants((List<object>)respData["consts"]);
                }
                
                // In every call the title, message and JSON node arguments are empty or null.
                m_updaterCb(true, _bundles.Count, String.Empty, String.Empty, null);
            }
            catch (System.Exception e) {
                gtLogger.Log("web", e.Message);
                m_updaterCb(false, 0, string.Empty, string.Empty, null);
            }
        }

        private void setTime(int serverTime)
        {
            int deviceTime = (int)gtHelpers.SecondsSince1970(true);
            // Server seconds minus device seconds; for example, ts 1000 on a device reading 990
            // stores an offset of 10.
            int diff = serverTime - deviceTime;
            gtHelpers.SetTimeOffset(diff);
        }
    }
}
