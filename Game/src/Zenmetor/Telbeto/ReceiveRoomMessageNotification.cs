using System;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// Pushed by the server to each member of a room when someone sends a text to it; handed to
	/// the callbacks added with Telbeto.AddReceiveRoomMessageCallback.
	/// </summary>
	public class ReceiveRoomMessageNotification
	{
		public ReceiveRoomMessageNotification()
		{
		}

		public string roomName { get; set; }
		public string message { get; set; }
		public PlayerInfo fromPlayerInfo { get; set; }

		/// <summary>
		/// When the server relayed the text.
		/// </summary>
		public DateTime timestamp { get; set; }
	}
}
