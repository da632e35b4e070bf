/*
 * Holds one message of the messaging api. Every setter is private, so the only way to fill a
 * message is CreateFromDict. CreateFromDict returns null when any of its eight required keys is
 * missing, and otherwise converts each value with System.Convert.
 */
namespace pellaNo.Web {
	using System.Collections.Generic;
	using System;

	//------------------------------------------------------------------------------------------
	// Represents a message. Used by messaging api.
	//
	public class gtMessage {

		/// <summary>
		/// Leaves every property at its default, null or 0.
		/// </summary>
		public gtMessage(){}

		//------------------------------------------------------------------------------------------
		// Public Accessors
		public string FromUuid { get; private set; }
		public string RecipUuid { get; private set; }
		public uint MsgType { get; private set; }
		public Dictionary<string, object> MsgData { get; private set; }
		public string Hash { get; private set; }
		public double TS { get; private set; }
		public string SenderVer { get; private set; }
		public uint Id { get; private set; }

		//------------------------------------------------------------------------------------------
		// Creates a msg class from a dictionary object.
		//
		public static gtMessage CreateFromDict(Dictionary<string, object> msgObj) {
			gtMessage retMsg = new gtMessage();

			// check if it has all of the keys it needs
			if (!msgObj.ContainsKey("from_uuid")) return null;
			if (!msgObj.ContainsKey("recip_uuid")) return null;
			if (!msgObj.ContainsKey("msg_type")) return null;
			if (!msgObj.ContainsKey("msg_data")) return null;
			if (!msgObj.ContainsKey("hash")) return null;
			if (!msgObj.ContainsKey("ts")) return null;
			if (!msgObj.ContainsKey("sender_ver")) return null;
			if (!msgObj.ContainsKey("id")) return null;

			// The conversions can still throw: a non-numeric "msg_type" string raises
			// FormatException, and a negative "id" raises OverflowException.
			retMsg.FromUuid = Convert.ToString(msgObj["from_uuid"]);
			retMsg.RecipUuid = Convert.ToString(msgObj["recip_uuid"]);
			retMsg.MsgType = Convert.ToUInt32(msgObj["msg_type"]);
			retMsg.Hash = Convert.ToString(msgObj["hash"]);
			retMsg.TS = Convert.ToDouble(msgObj["ts"]);
			retMsg.SenderVer = Convert.ToString(msgObj["sender_ver"]);
			retMsg.Id = Convert.ToUInt32(msgObj["id"]);
			// The msg_data value must already be a Dictionary<string, object>, otherwise the cast
			// throws InvalidCastException. The dictionary is shared with msgObj, not copied.
			retMsg.MsgData = (Dictionary<string, object>)msgObj["msg_data"];

			return retMsg;
		}
	}
}
