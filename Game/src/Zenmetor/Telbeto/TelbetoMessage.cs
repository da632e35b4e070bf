namespace zenmetor.Telbeto
{
	/// <summary>
	/// A request and the response it gets back. Send hands the request to the Telbeto client; the
	/// response is filled in and CompleteRequest called later, from Telbeto.Think on the game's
	/// thread. A request that fails ValidateRequest is not sent: it completes with FAILURE and
	/// INVALID_PARAMETERS.
	/// </summary>
	public abstract class TelbetoMessage<TRequest, TResponse>
		where TRequest : AbstractTelbetoMessage
		where TResponse : AbstractTelbetoResponseMessage, new()
	{
		private readonly TRequest _request;
		private TResponse _response;

		protected TelbetoMessage(TRequest request)
		{
			_request = request;
		}

		public TRequest request
		{
			get { return _request; }
		}

		/// <summary>
		/// Null until the message completes.
		/// </summary>
		public TResponse response
		{
			get { return _response; }
		}

		/// <summary>
		/// Sends through Telbeto.Instance and waits with no time limit: the message completes when
		/// the server answers or the connection is lost.
		/// </summary>
		public void Send()
		{
			Send(Telbeto.Instance, 0f);
		}

		/// <summary>
		/// As Send(), but the message completes with TIMEOUT when no answer has come after timeout
		/// seconds (0 or less: no limit).
		/// </summary>
		public void Send(float timeout)
		{
			Send(Telbeto.Instance, timeout);
		}

		internal void Send(Telbeto telbeto, float timeout)
		{
			telbeto.Send(typeof(TRequest).Name, _request, ValidateRequest(), timeout, OnReply);
		}

		/// <summary>
		/// body is the response's JSON from the server, or null with the client's error.
		/// </summary>
		private void OnReply(string body, ErrorType error)
		{
			if (body != null)
			{
				_response = Telbeto.FromJson<TResponse>(body);
			}
			else
			{
				_response = new TResponse();
				_response.status = TelbetoResponseStatus.FAILURE;
				_response.errorType = error;
			}
			CompleteRequest();
		}

		protected virtual void CompleteRequest()
		{
		}

		protected abstract bool ValidateRequest();
	}
}
