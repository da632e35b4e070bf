/*
 * Searches groups by a search attribute, using a search type, text, group type, page size and the
 * key of the last group seen. It then passes the message to an optional callback after base
 * completion.
 */
namespace zenmetor.Telbeto
{
	public class SearchForGroupsBySearchAttributeMessage : TelbetoMessage<SearchForGroupsBySearchAttributeRequest, SearchForGroupsBySearchAttributeResponse>
	{
		public delegate void OnResponse( SearchForGroupsBySearchAttributeMessage searchForGroupsBySearchAttributeMessage );
		public OnResponse onResponse;

		/// <summary>
		/// Here lastSearchedGroupKey is a string, unlike the object-typed key in the plain group
		/// search.
		/// </summary>
		public SearchForGroupsBySearchAttributeMessage( SearchForGroupsBySearchAttributeRequest.SearchType searchType,string searchString,string groupType,int pageSize,string lastSearchedGroupKey )
			: this( new SearchForGroupsBySearchAttributeRequest(searchType, searchString, groupType, pageSize, lastSearchedGroupKey) )
		{
		}

		public SearchForGroupsBySearchAttributeMessage( SearchForGroupsBySearchAttributeRequest req )
			: base( req )
		{
		}

		public void Send( OnResponse deleg )
		{
			onResponse = deleg;
			Send();
		}

		public void Send( OnResponse deleg, float timeout )
		{
			onResponse = deleg;
			Send( timeout );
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
			// lastSearchedGroupKey is not validated: a first page has no previous group key yet.
			if( request.searchString == null ) return false;
			// groupType is required as well. An empty searchString or groupType still passes.
			if( request.groupType == null ) return false;
			return true;
		}

	}
}
