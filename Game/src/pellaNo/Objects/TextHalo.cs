/*
 * Keeps a capped set of floating text labels that rise and expire after a fixed number of Update
 * calls. AddText builds each label through TextSceneObject.CreateTextObject and, when 32 are live,
 * first evicts the one with the lowest birth counter. A label is anchored either to the screen or
 * to the map; map labels are stored minus the map offset current at creation. Update advances each
 * label's progress and destroys expired ones, and Render places every label from its stored base
 * position and progress. Destroy leaves the list null, so the instance is not used after it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace pellaNo.Objects
{
	#region Creation/Init

public class TextHalo
{
	/// <summary>
	/// Cap on live labels; reaching it makes AddText evict the oldest before adding.
	/// </summary>
	private const UInt32 kTextHaloMaxActive = 32;
	private const UInt32 kTextHaloElementMaxChars = 128; // Recommended that this be the limit for a single tag

	public static readonly Color kTextHalo_GenericGoodColour = Color.green;
	public static readonly Color kTextHalo_GenericBadColour = Color.red;

	public TextHalo( )
	{
		// Capacity equals the cap, so the list does not grow while the cap holds.
		this.elements = new List<TextHaloElement>( (Int32)kTextHaloMaxActive );
		this.numActive = 0;
		this.currMapOffset = new Vector2( 0.0f, 0.0f );
		// Ever-increasing counter stamped on each new label; a lower value means an older label,
		// which drives eviction.
		this.nextBirth = 0;

		return;
	}


	public void Destroy()
	{
		// Each label's GameObject is destroyed before the list is dropped, so no text stays in the
		// scene.
		for ( System.Int32 i = 0; i < this.elements.Count; ++i )
		{
			UnityEngine.Object.Destroy( this.elements[ i ].gameObject );
		}
		this.elements.Clear();
		this.elements = null;

		this.numActive = 0;

		return;
	}

	#endregion

	#region Adding/Removing Elements

	/// <summary>
	/// Each Update adds this to a label's t, and the label is removed once t reaches 1.0, so it
	/// lives about 30 Update calls.
	/// </summary>
	private const float kTextHaloTimeProgressPerFrame = ( 1.0f / 30.0f ); // lifetime of 30 frames
	/// <summary>
	/// Height gained over a full lifetime; GetElemPos scales it by t, so t = 0.5 gives 50 units.
	/// </summary>
	private const float kTextHaloVertDistanceTravelled = 100.0f;

	public class TextHaloElement : TextSceneObject
	{
		public ETextHaloAnchor anchor;
		public Vector2         pos = Vector2.zero;
		public string          text = String.Empty;
		public Int32           birth;
		public Color           colour = Color.white;
		public float           t;

		public TextHaloElement()
		{
		}

		public void RemoveText()
		{
			this.text = String.Empty;
		}
	}

	public void AddText(  string text
					    , Vector2 center
						, ETextHaloAnchor anchor
					    , Color colour )
	{
		// manage space first: limit to X items on screen
		if ( this.numActive >= kTextHaloMaxActive )
		{
			// Linear scan for the smallest birth among the active labels; for example births 7, 4,
			// 9 pick index 1.
			System.Int32 oldestBirth   = this.elements[ 0 ].birth;
			System.Int32 oldestElemIdx = 0;

			for ( System.Int32 i = 1; i < this.numActive; ++i )
			{
				if ( this.elements[ i ].birth < oldestBirth )
				{
					oldestBirth   = this.elements[ i ].birth;
					oldestElemIdx = i;
				}
			}

			// The label is removed from the scene and the list, and numActive is decremented, so
			// count and list stay equal.
			this.elements[ oldestElemIdx ].RemoveText();
			UnityEngine.Object.Destroy( this.elements[ oldestElemIdx ].gameObject );
			this.elements.RemoveAt( oldestElemIdx );
			--this.numActive;
		}

		// now add new element
		ETextHaloAnchor newElemAnchor = anchor;

		Vector2 newElemPos = Vector2.zero;
		// For a map anchor, center (300, 200) with offset (50, 0) is stored as (250, 200); Render
		// adds the current offset back, so the label follows later scrolling. Other values keep
		// zero.
		switch ( newElemAnchor )
		{
		case ETextHaloAnchor.kTextHaloAnchor_Screen:
			{
				newElemPos = center;
				break;
			}
		case ETextHaloAnchor.kTextHaloAnchor_Map:
			{
				newElemPos = center - this.currMapOffset;
				break;
			}
		default:
			{
				break;
			}
		}

		// Created at the raw center; Render later overwrites its local position from pos and t.
		TextHaloElement newElem = TextSceneObject.CreateTextObject<TextHaloElement>( text, center, 250, colour, TextAnchor.MiddleCenter, "AvenirLTStd-Heavy" );
		newElem.SetSortingLayer( "Hud" );
		newElem.SetSortingOrder( 30 );
		newElem.anchor = anchor;
		newElem.pos    = newElemPos;
		newElem.text   = text;
		newElem.birth  = this.nextBirth;
		newElem.t      = 0.0f;
		newElem.colour = colour;

		++this.nextBirth;

		this.elements.Add( newElem );
		++this.numActive;

		return;
	}

	#endregion // Adding Text 

	#region Rendering

	public void Render()
	{
		// Render only places labels; progress changes only in Update.
		for ( System.Int32 i = 0; i < this.elements.Count; ++i )
		{
			TextHaloElement elem = this.elements[ i ];

			Vector3 newLocalPos = Vector3.zero;

			switch ( elem.anchor )
			{

			case ETextHaloAnchor.kTextHaloAnchor_Screen:
				{
					newLocalPos = this.GetElemPos( elem.pos, elem.t );
					break;
				}
			case ETextHaloAnchor.kTextHaloAnchor_Map:
				{
					// Adding the current offset turns the stored map position back into a screen
					// position.
					newLocalPos = this.GetElemPos( ( elem.pos + this.currMapOffset ), elem.t );
					break;
				}
			default:
				{
					newLocalPos = Vector3.zero;
					break;
				}

			}

			elem.transform.localPosition = newLocalPos;

	}

		return;
	}

	#endregion // Rendering


	#region Update Lifetime

	public void Update( Vector2 mapOffset )
	{
		// Stored for Render and for later map-anchored AddText calls.
		this.currMapOffset = mapOffset;

		// process descendingly so we don't have to account for items being removed from list
		for ( System.Int32 i = 0; i < this.numActive; ++i )
		{
			TextHaloElement elem = this.elements[ i ];
			elem.t += kTextHaloTimeProgressPerFrame;
		}

		// Expired labels are destroyed and removed together so that numActive keeps matching the
		// list size.
		for ( System.Int32 i = (this.numActive-1); i >= 0; --i )
		{
			if ( this.elements[ i ].t >= 1.0f )
			{
				UnityEngine.Object.Destroy( this.elements[ i ].gameObject );
				this.elements.RemoveAt( i );
				--this.numActive;
			}
		}

		return;
	}

	#endregion // Update Lifetime

	/// <summary>
	/// Live labels in insertion order; numActive mirrors its Count.
	/// </summary>
	private List<TextHaloElement> elements;
	private Vector2 currMapOffset;
	private System.Int32 numActive;
	private System.Int32 nextBirth;

	#region Defs
	/// <summary>
	/// kTextHaloAnchor_Count is not matched by either switch, so it falls to the default case.
	/// </summary>
	public enum ETextHaloAnchor
	{
		kTextHaloAnchor_Screen = 0,
		kTextHaloAnchor_Map,

		kTextHaloAnchor_Count,
	}
	#endregion // Defs

	#region Rendering

	private Vector3 GetElemPos( Vector2 basePos, float t )
	{
		// Height rises linearly with t; x is kept unchanged.
		Vector3 pos = new Vector3( basePos.x, ( basePos.y + ( t * kTextHaloVertDistanceTravelled ) ), 0.0f );
		return pos;
	}

	#endregion

}// class TextHalo

} //namespace
