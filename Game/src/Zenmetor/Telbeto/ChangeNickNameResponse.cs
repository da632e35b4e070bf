using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// On a refused name, the names the server offers instead; null when it offers none.
	/// </summary>
	public class ChangeNickNameResponse : AbstractTelbetoResponseMessage
	{
		public ChangeNickNameResponse()
		{
		}

		public List<string> suggestedNames { get; set; }
	}
}
