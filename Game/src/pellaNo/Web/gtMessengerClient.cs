/*
 * Sends messages to a recipient and polls this client's inbox over HTTP through gtRequest objects.
 * A check runs as a chain. Check issues a GET, and internalCheckCb parses the returned messages
 * and runs each one through the triage callback. acceptMessages then posts the triaged ids back,
 * and acceptMessagesCb hands the kept messages to the check callback. Once the GET is sent, a
 * failed status, unparsable JSON, a failed acknowledgement send or a check that keeps nothing ends
 * the chain by calling the check callback with null instead of a list. The two lists are shared
 * across the chain and are emptied each time a new check starts.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using pellaNo.Manager;

namespace pellaNo.Web
{
    public class gtMessengerClient
    {
        /// <summary>
        /// Receives the kept messages once their acknowledgement succeeds, or null when the check
        /// fails or keeps nothing.
        /// </summary>
        public delegate void MessageCheckCb(gtMessengerClient client, List<gtMessage> messages);
        /// <summary>
        /// Returning Handle adds the message to the result list; any other result drops it. Either
        /// way its id is acknowledged.
        /// </summary>
        public delegate TriageResult MessageTriageCb(gtMessengerClient client, gtMessage message);

        /// <summary>
        /// Base URL for messenger host.
        /// </summary>
        public static string HostUrl { get; set; }

        /// <summary>
        /// Each salt goes to gtRequest.Send for one kind of request: Send, the GET in Check, or the
        /// acknowledgement POST. It is mixed into the request hash header, so it has to match what
        /// the server expects for that request.
        /// </summary>
        public static string SendSalt { get; set; }
        public static string GetSalt { get; set; }
        public static string DeleteSalt { get; set; }

        private static bool isSending = false;

        /// <summary>
        /// Unique ID of this client
        /// </summary>
        public string Ident { get { return ident; } }

        private string ident;
        private MessageCheckCb checkCb;
        private MessageTriageCb triageCb;

        /// <summary>
        /// Messages triaged as Handle in the current check. They are handed to the check callback
        /// after the acknowledgement succeeds, then cleared.
        /// </summary>
        private List<gtMessage> pendingMsgs;
        /// <summary>
        /// Ids of every message the triage callback saw in the current check, kept or dropped. They
        /// are posted as accepted_ids.
        /// </summary>
        private List<uint> messagesToDelete;

        public gtMessengerClient (string id, MessageCheckCb checkCb, MessageTriageCb triageCb) {
            this.ident = id;
            this.checkCb = checkCb;
            this.triageCb = triageCb;
            this.pendingMsgs = new List<gtMessage>();
            this.messagesToDelete = new List<uint>();
        }
        
		/// <summary>
        /// Send a message to a recipient.
		/// </summary>
		/// <returns><c>true</c>, if message was sent, <c>false</c> otherwise.</returns>
		/// <param name="messageType">Message type.</param>
		/// <param name="recipId">Recipient Id.</param>
		/// <param name="msgData">Msg data.</param>
		/// <param name="minRecipVersion">Minimum recipient version (release to determine message is handled).</param>
		/// <param name="sendCb">Send cb.</param>
        public static bool Send (
            uint messageType, 
            string fromId, 
            string recipId, 
            Dictionary<string, object> msgData, 
            string minRecipVersion, 
            gtRequest.CompletionCallback sendCb)
        {
			// msg_type is serialized as a number, and min_recip_ver is left out entirely when null
			// or empty rather than sent as an empty string.
			Dictionary<string, object> body = new Dictionary<string, object>();
			body["msg_data"] = msgData;
            body["recip_uuid"] = recipId;
            body["from_uuid"] = fromId;
            body["msg_type"] = messageType;
            if (!String.IsNullOrEmpty(minRecipVersion)) {
                body["min_recip_ver"] = minRecipVersion;
            }

            string msgJson = MiniJSON.Json.Serialize(body, true);
            // When serialization yields null, nothing is sent and sendCb is never called.
            if (msgJson == null) {
                return false;
            }

            // With the network disabled the method returns false and sendCb is never invoked, so
            // false means no callback will follow.
            if (!gtGameManager.instance.disableNetwork) {
        		GameObject reqObj = new GameObject(
					"network_Messager_Send", typeof(gtRequest));

                gtRequest req = reqObj.GetComponent<gtRequest>();

                // EscapeDataString keeps the id as a single path segment; for example, an id "a/b"
                // becomes "a%2Fb".
                string path = "/msg/" + Uri.EscapeDataString(recipId);

                req.Init();
                req.Timeout = 5.0f;
                req.AppendUrl(path);
                
                req.CallOnComplete += sendCb;
                req.Method = gtRequest.RequestMethod.Post;
                req.BodyData = msgJson;
                // true only means the request started; sendCb receives the gtResponse later, from
                // the request's coroutine.
                return req.Send(SendSalt) == BlErrorCode.kSuccess;
            }

            return false;
        }

        /// <summary>
        /// Starts a poll. The return value only says whether the GET was sent; the outcome arrives
        /// later through checkCb.
        /// </summary>
        public bool Check () {

            if (!gtGameManager.instance.disableNetwork) {
                GameObject reqObj = new GameObject(
                    "network_Messager_Send", 
                    typeof(gtRequest));

                gtRequest req = reqObj.GetComponent<gtRequest>();

                string path = "/msg/" + Uri.EscapeDataString(ident);
                
                req.Init();
                req.Timeout = 15.0f;
                req.AppendUrl(path);
                
                req.CallOnComplete += internalCheckCb;
                req.Method = gtRequest.RequestMethod.Get;

                bool ret = req.Send(GetSalt) == BlErrorCode.kSuccess;

                // Clearing after Send still happens before internalCheckCb runs, because gtRequest
                // reports completion from a coroutine only after at least one yield. Leftovers
                // from an earlier check are dropped here.
                pendingMsgs.Clear();
                messagesToDelete.Clear();

                return ret;
            }

            return false;
        }

        /// <summary>
        /// Checks acceptance callback.
        /// </summary>
        /// <param name="response">Response.</param>
        private void acceptMessagesCb (gtResponse response) {

            // A failed acknowledgement reports null and leaves pendingMsgs filled until the next
            // Check clears it.
            if (response.StatusCode != 200) {
                
                if (checkCb != null) {
                    checkCb(this, null);
                }
                return;
            }
            
            if (checkCb != null) {
                checkCb(this, pendingMsgs);
            }
            // The list is cleared as soon as the callback returns, so a callback that wants to
            // keep the messages has to copy them.
            pendingMsgs.Clear();
        }

        /// <summary>
        /// Acknowledge receipt of messages.
        /// </summary>
        private void acceptMessages () {
            
            Dictionary<string, object> body = new Dictionary<string, object>();
            // The ids of kept and discarded messages are sent alike.
            body["accepted_ids"] = messagesToDelete;
            
            string msgJson = MiniJSON.Json.Serialize(body, true);
            bool retVal = false;

            if (msgJson != null) { 
                if (!gtGameManager.instance.disableNetwork) {
                    GameObject reqObj = new GameObject(
                        "network_Messager_Send", 
                        typeof(gtRequest));
                    
                    gtRequest req = reqObj.GetComponent<gtRequest>();
                    
                    string path = "/msg/" + Uri.EscapeDataString(ident);
                    
                    req.Init();
                    req.Timeout = 15.0f;
                    req.AppendUrl(path);

                    req.CallOnComplete += acceptMessagesCb;
                    req.Method = gtRequest.RequestMethod.Post;
                    req.BodyData = msgJson;
                                
                    retVal = req.Send(DeleteSalt) == BlErrorCode.kSuccess;
                }
            }

            // Reached for a null serialization, a disabled network or a failed send; in each case
            // the chain ends here with null.
            if (!retVal) {

                if (checkCb != null) {
                    checkCb(this, null);
                }
                return;
            }
        }

        private void internalCheckCb (gtResponse response) {
            if (response.StatusCode != 200) {
                
                if (checkCb != null) {
                    checkCb(this, null);
                }
                return;
            }

            Dictionary<string, object> respData = MiniJSON.Json.Deserialize(response.ResponseString) as Dictionary<string, object>;
            if (respData == null) {

                if (checkCb != null) {
                    checkCb(this, null);
                }
                return;
            }

            // Each entry is cast to a JSON object. When CreateFromDict returns null, that entry is
            // skipped and its id is not acknowledged.
            List<object> messages = (List<object>)respData["msgs"];
            foreach (Dictionary<string, object> message in messages) {

                gtMessage msg = gtMessage.CreateFromDict(message);
                if (msg == null) {
                    continue;
                }
                
                // Without a triage callback no message is kept or acknowledged, so the check ends
                // with null.
                if (triageCb != null) {
                    TriageResult res = triageCb(this, msg);

                    switch (res) {

                    case TriageResult.Handle: {
                            pendingMsgs.Add(msg);                        
                        } break;

                    case TriageResult.Discard:
                    default: {
                            // Do nothing.
                        } break;
                    }
                    
                    messagesToDelete.Add(msg.Id);
                }
            }

            // If nothing was kept, the deletions are not sent either, so messages triaged as
            // Discard come back on the next check.
            if (pendingMsgs.Count == 0) {

                if (checkCb != null) {
                    checkCb(this, null);
                }
                
                return;
            } else {
                acceptMessages();
            }
        }
    }
}
