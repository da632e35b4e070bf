using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.Rendering;
using AppProtos;

namespace pellaNo.Manager
{
	/// <summary>
	/// Grants rewards by type: fame, energy cap and body parts go straight to the player, and any
	/// other type spawns on-screen reward objects.
	/// </summary>
	public class gtRewardManager : gtStaticComponent<gtRewardManager>
	{
		[Serializable]
		public struct RewardPrefabInfo
		{
			public AwardableEnum	rewardType;
			public RewardObject		rewardPrefab;
			public int				minCount;
		}

		public RewardPrefabInfo[]	rewardObjectPrefabs;

		List< pellaNo.Rendering.RewardObject >	rewardObjects = new List<pellaNo.Rendering.RewardObject>();
		public int			maximumRewardsOnScreen = 10;

		/// <summary>
		/// Picks the prefab with the highest minCount that the amount still reaches, so with
		/// entries at 1, 10 and 50 an amount of 25 picks the 10 entry. An entry with minCount 0 or
		/// below is never chosen, and a missing prefab is skipped.
		/// </summary>
		RewardObject FindRewardPrefab( AwardableEnum type, int amount )
		{
			RewardObject	prefabFound = null;
			int				minCount = 0;

			for( int i = 0; i < rewardObjectPrefabs.Length; ++i )
			{
				if( rewardObjectPrefabs[i].rewardType == type &&
					amount >= rewardObjectPrefabs[i].minCount &&
					rewardObjectPrefabs[i].minCount > minCount &&
					rewardObjectPrefabs[i].rewardPrefab )
				{
					prefabFound = rewardObjectPrefabs[i].rewardPrefab;
					minCount = rewardObjectPrefabs[i].minCount;
				}
			}

			return prefabFound;
		}

		/// <summary>
		/// An amount of zero grants nothing and only logs a warning.
		/// </summary>
		public virtual void GenerateReward( Vector2 position, AwardableEnum type, int amount, int refId = -1, string source = null )
		{
			// check for 0 amount early out here, caller should be smart about this though
			if( amount == 0 )
			{
				gtLogger.LogWarning( "managers", "Generating a reward with an amount of 0! Returning." );
				return;
			}

			// The awardable enum determines the reward type
			switch( type )
			{
				// fame
			case AwardableEnum.Fame:
				{
					WELBEREXGameManager.Instance.LogTCAquisition( "fame", amount, "fame", "game", source );
					var curFame = WELBEREXGameManager.Instance.Player.CurFame + amount;
					WELBEREXGameManager.Instance.Player.SetFame( (int)curFame );
					break;
				}
				// energy cap increase
			case AwardableEnum.EnergyCap:
				{
					WELBEREXGameManager.Instance.Player.IncreaseEnergyCap( amount );
					break;
				}
				// body part
			case AwardableEnum.ItemBody:
				{
					AppProtos.RefItem inventoryItem = new AppProtos.RefItem();
					// A refId of -1 is logged but still looked up; when no body item matches,
					// nothing is added.
					if( refId == -1 )
					{
						gtLogger.LogError( string.Format( "No refId was input for reward handler for '{0}'", type.ToString() ) );
					}
					inventoryItem.referenceId = refId;
					AppProtos.BodyItem outBodyPart = null;
					StaticDataManager.Instance.BodyItem.TryGetValue( inventoryItem.referenceId, out outBodyPart );
					if( outBodyPart != null )
					{
						inventoryItem.itemCategoryId = (int) outBodyPart.itemCategoryId;
						WELBEREXGameManager.Instance.Player.AddToPlayerInventory(
							new List<AppProtos.RefItem>()
							{
								inventoryItem
							}
						);
					}

					break;
				}
				// character set pack
			case AwardableEnum.ItemFurniture:
				{
					gtLogger.LogError( string.Format( "Unimplemented special reward handler for '{0}'", type.ToString() ) );
					break;
				}
				// else aquire a prefab
			default:
				{
					// Unmatched types and amounts below every minCount end in the error branch
					// below.
					RewardObject	rewardPrefab = FindRewardPrefab( type, amount );
					if( rewardPrefab )
					{
						// Disperse large quantities of town coins into single rewards
						int instantiations = 1;	// Default to one
						int rewardAmount = amount;
						// Town coins spawn one object per coin, so an amount of 7 makes seven
						// objects worth 1 each. Large amounts mean as many instantiations.
						if( type == AwardableEnum.Cash && amount > 1 )
						{
							instantiations = amount;
							rewardAmount = 1;
						}

						for( int i = 0; i < instantiations; ++i )
						{
							RewardObject reward = ((GameObject)GameObject.Instantiate( rewardPrefab.gameObject, position, Quaternion.identity )).GetComponent<RewardObject>();
							reward.source = source;
                        
							// The object is tracked even when there is no level marker parent to
							// attach it to; in that case it is initialized but not capped.
							rewardObjects.Add( reward );

							if( gtSingleton<UiManager>.Instance.LevelMarkersTrans != null )
							{
								reward.transform.SetParent( gtSingleton<UiManager>.Instance.LevelMarkersTrans );
								reward.transform.localScale = Vector3.one;
								reward.transform.position = position;
								reward.Initialize( rewardAmount, type );
                        
								// under debug shortcut, don't wait for reward popping to pop them
								if( DebugMenuData.isRewardsHidden )
								{
									reward.Trigger();
								}
								// keep list managed
								else if( rewardObjects.Count > maximumRewardsOnScreen )
								{
									// Always removes from the front, so the oldest rewards trigger
									// first. This relies on Trigger taking the object out of the
									// list, or the same entry would be triggered again on each
									// pass.
									int numRemovals = rewardObjects.Count - maximumRewardsOnScreen;
									for( int i2 = 0; i2 < numRemovals; ++i2 )
									{
										var obj = rewardObjects[0];
										// the reward will remove itself from the list
										obj.Trigger();
									}
								}
							}	// UI manager is active in scene
							else
							{
								reward.Initialize( rewardAmount, type );
							}
						}	// instantiation loop
					}	// Have a prefab defined in code to load here
					else
					{
						gtLogger.LogError( "Trying to generate a reward for \"" + type.ToString() + "\" without a prefab defined for it in the reward manager." );
					}
					break;
				}
			}	// switch on awardable type
		}	// end GenerateReward()

		public void TriggerAllRewards()
		{
			// Walks backwards and removes each entry before triggering it, so a reward removing
			// itself during Trigger cannot shift entries still to be visited. Destroyed objects
			// are dropped without being triggered.
			for( int i = rewardObjects.Count - 1; i >= 0; --i )
			{
				RewardObject curObject = rewardObjects[i];
				rewardObjects.RemoveAt( i );
				if( curObject != null )
				{
					curObject.Trigger();
				}
			}
		}

		public void RemoveRewardObject( RewardObject rewardObject )
		{
			if( rewardObjects.Contains( rewardObject ) )
			{
				rewardObjects.Remove( rewardObject );
			}
		}

		public int ActiveRewardCount()
		{
			return rewardObjects.Count;
		}
	}
}
