/*
 * Keeps one static list of friends from several sources, guarded by m_internalFriendListMutex in
 * the methods that add or clear entries. Each stored id carries a prefix taken from
 * kFriendTypePrefixes by the friend type's numeric value, so lookups by id expect the prefixed
 * form. m_numReqsWaiting counts outstanding friend fetches. The Facebook callback adds friends one
 * by one and lowers that count after the last one, and the worker loop starts a new update only
 * once the count is zero and the scheduled time has passed.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using pellaNo.Objects;

namespace pellaNo.Social
{
	public class SFriendDesc
	{
		public EFriendType type;
		public string friendID;
		public string displayName;
	}

	public static class gtFriendManager
	{
		static List<SFriendDesc> m_friendList = new List<SFriendDesc>();

		static object m_internalFriendListMutex = new object();
		static bool m_keepThreadAlive = false;

		static uint m_nextFriendUpdateInSeconds;
		static uint m_updateDelay;

		static int m_numReqsWaiting = 0;

		/// <summary>
		/// Indexed by (int)EFriendType, so only type values 0 to 2 have a prefix.
		/// </summary>
		static readonly string[] kFriendTypePrefixes = new string[]{ "gc_", "fb_", string.Empty };

		public static int FriendCount
		{
			get{ return m_friendList.Count; }
		}

		public static void ClearAllFriends()
		{
			lock( m_internalFriendListMutex)
			{
				m_friendList.Clear();
			}
		}

		public static void ClearFriendsOfType( EFriendType type)
		{
			lock( m_internalFriendListMutex)
			{
				for( int i = 0; i < m_friendList.Count; ++i)
				{
					if( m_friendList[i].type == type)
					{
						m_friendList.RemoveAt( i);
						// Stepping back keeps the element that shifted into slot i from being
						// skipped: removing A from [A, B] at i = 0 puts B at 0, and --i followed
						// by ++i checks it.
						--i;
					}
				}
			}
		}

		public static SFriendDesc GetFriendDescFromId( string id)
		{
			for( int i = 0; i < m_friendList.Count; ++i)
			{
				if( m_friendList[i].friendID.CompareTo( id) == 0)
				{
					return m_friendList[i];
				}
			}
			return null; //be sure to check for null;
		}

		public static SFriendDesc GetFriendDescAtIndex( int index)
		{
			if( m_friendList.Count <= index)
			{
				gtLogger.LogError( GameCenterManager.LOG_CATEGORY,BlErrorCode.kIndexOutOfBounds, string.Empty);
				return null;
			}

			return m_friendList[index];
		}

		public static string GetRawId( string idWithPrefix, EFriendType friendType)
		{
			if( friendType == EFriendType.Count)
			{
				return string.Empty;
			}

			// Replace drops every occurrence of the prefix, not just a leading one; "gc_42" with
			// the type whose prefix is "gc_" gives "42".
			return idWithPrefix.Replace( kFriendTypePrefixes[ (int)friendType], string.Empty);
		}

		public static SFriendDesc GetFriendByIndex( int index)
		{
			if( index < 0 || index >= m_friendList.Count)
			{
				return null; //Just be sure to null check;
			}

			return m_friendList[index];
		}

		//Always use locks around this function.
		static SFriendDesc IsFriendInList( string userId, EFriendType friendType)
		{
			// Both the type and the prefixed id must match, so the same raw id can appear once per
			// type.
			for( int i = 0; i < m_friendList.Count; ++i)
			{
				if( m_friendList[i].type == friendType &&
					m_friendList[i].friendID.CompareTo( userId) == 0)
				{
					return m_friendList[i];
				}
			}
			return null;
		}

		static void HandleFinishedReq()
		{
			--m_numReqsWaiting;
			if( m_numReqsWaiting < 0)
			{
				m_numReqsWaiting = 0;
			}
		}

		static void UpdateFriendsNew()
		{
		}

		static void workerThread( System.Object obj)
		{
			while( m_keepThreadAlive)
			{
				if( m_numReqsWaiting == 0 && m_nextFriendUpdateInSeconds < gtHelpers.SecondsSince1970())
				{
					m_nextFriendUpdateInSeconds = gtHelpers.SecondsSince1970() + m_updateDelay;

					UpdateFriendsNew();
				}
				else
				{
					// Thread.Sleep takes milliseconds, so each idle pass waits 200 seconds before
					// the condition is checked again.
					System.Threading.Thread.Sleep( 200000);
				}
			}
		}

		static void AddFriend( string userID, string name, EFriendType friendType)
		{
			string friendId = kFriendTypePrefixes[(int)friendType] + userID;
			// The lookup uses the prefixed id, matching how entries are stored, so a repeated user
			// of the same type is added once and only its name is refreshed.
			SFriendDesc friendDesc = IsFriendInList( friendId, friendType);

			if( friendDesc == null)
			{
				friendDesc = new SFriendDesc();
				friendDesc.type = friendType;
				friendDesc.friendID = friendId;
				m_friendList.Add( friendDesc);
			}
			friendDesc.displayName = name; //update the name if it has changed since we last checked
		}


		static void FacebookFriendCallback( string userID, string name, int friendIndex, int totalFriends)
		{
			//fb gives us all the friends at once, lets add the friend and see when it finishes?
			lock( m_internalFriendListMutex)
			{
				AddFriend( userID, name, EFriendType.Facebook);

				// friendIndex is zero-based: with totalFriends = 3 the count drops once, when
				// index 2 arrives.
				if( friendIndex + 1 == totalFriends) //last friend = finished, +1 to account for 0 index start
				{
					HandleFinishedReq();
				}
			}
		}
	}
}
