/*
 * Sends a nickname change as a TelbetoMessage and, once the base has completed the request, passes
 * the whole message to onResponse when one is set.
 */
namespace zenmetor.Telbeto
{
	/// <summary>
	/// Sets the logged-in player's chat nickname.
	/// </summary>
	public class ChangeNickNameMessage : TelbetoMessage<ChangeNickNameRequest, ChangeNickNameResponse>
	{
		public delegate void OnResponse( ChangeNickNameMessage changeNickNameMessage );
		public OnResponse onResponse;

		public ChangeNickNameMessage( string oldNickName,string newNickName )
			: base( new ChangeNickNameRequest( oldNickName, newNickName ) )
		{
		}

		protected override void CompleteRequest()
		{
			base.CompleteRequest();
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// Only the new name is checked; a null or empty oldNickName passes.
			if( string.IsNullOrEmpty( request.newNickName ) ) return false;
			return true;
		}
	}
}
