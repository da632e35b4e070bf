/*
 * Searches groups by search type, text and group type, with a page size and page index and
 * optionally a last-seen group key. Completion is passed on to an optional callback after base
 * completion.
 */
namespace zenmetor.Telbeto
{
	public class SearchForGroupsMessage : TelbetoMessage<SearchForGroupsRequest, SearchForGroupsResponse>
	{
		public delegate void OnResponse( SearchForGroupsMessage searchForGroupsMessage );
		public OnResponse onResponse;

		public SearchForGroupsMessage( SearchForGroupsRequest.SearchType searchType,string searchString,string groupType,int pageSize,int pageIndex )
			: this( new SearchForGroupsRequest(searchType, searchString, groupType, pageSize, pageIndex) )
		{
		}

		/// <summary>
		/// Adds lastSearchedGroupKey, typed as object. The five-argument form leaves it out, and
		/// validation never checks it.
		/// </summary>
		public SearchForGroupsMessage( SearchForGroupsRequest.SearchType searchType,string searchString,string groupType,int pageSize,int pageIndex,object lastSearchedGroupKey )
			: this( new SearchForGroupsRequest(searchType, searchString, groupType, pageSize, pageIndex, lastSearchedGroupKey) )
		{
		}

		public SearchForGroupsMessage( SearchForGroupsRequest req )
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
			// pageSize and pageIndex are not checked, so a negative index still validates.
			if( request.searchString == null ) return false;
			if( request.groupType == null ) return false;
			return true;
		}

	}
}
