/*
 * Holds an ordered list of gtCommand objects and a stack of program counters for stepping through
 * them. currCommand keeps one command index per nesting level, and currPCDepth selects the active
 * level. GetActiveCommand reads the command at that index, MoveToNextCommand advances it, JumpTo
 * pushes a level starting at a given index, and LeaveJump pops back to the index saved below. Init
 * appends, so it runs on a new or cleared buffer.
 */
using System;
using System.Collections.Generic;

namespace pellaNo.Objects
{
	public class gtCommandBuffer : gtObject
	{
		public static Int32 MaxParameterCount
		{
			get
			{
				return gtCommandBuffer.maxParameterCount;
			}
		}

		/// <summary>
		/// Four-character tag identifying command-buffer file data.
		/// </summary>
		public static Int32 CommandBufferFileDataCode = gtHelpers.FourCC( 'S', 'T', 'C', 'B' );
		public static string CommandNameEnd    = "end";
		public static string CommandNameReturn = "return";
		public static string CommandNameRun    = "run";

		public gtCommandBuffer()
		{
			this.currCommand = new Int32[ gtCommandBuffer.maxParameterCount ];
			this.commands = new List< gtCommand >();
		}

		/// <summary>
		/// Each entry must be a Dictionary&lt;string, object&gt;. The error code returned by each
		/// command's Init is checked, and the first failure is returned.
		/// </summary>
		public BlErrorCode Init( List<object> jsonCmds )
		{
			// Only the top-level counter is reset; deeper slots keep their values until JumpTo
			// writes them.
			this.currCommand[ 0 ] = 0;

			for ( Int32 cmd = 0; cmd < jsonCmds.Count; cmd++ )
			{
				gtCommand command = new gtCommand();
				// Each entry is cast to a dictionary, so another type throws. On failure, commands
				// parsed earlier stay in the list.
				BlErrorCode initResult = command.Init( (Dictionary< string, object>)jsonCmds[ cmd ] );
				if ( initResult != BlErrorCode.kSuccess )
				{
					return initResult;
				}
				this.commands.Add( command );
			}
			return BlErrorCode.kSuccess;
		}

		public void Clear()
		{
			this.commands.Clear();
			Array.Clear( this.currCommand, 0, this.currCommand.Length );
			this.currPCDepth = 0;
		}

		public bool HasCommand( string name )
		{
			for ( Int32 cmd = 0; cmd < this.commands.Count; cmd++ )
			{
				if ( this.commands[ cmd ].Name == name ) 
				{
					return true;
				}
			}  
			return false;
		}

		public gtCommand GetActiveCommand()
		{
			// Null marks both an invalid depth and the end of the list; with 3 commands, a counter
			// of 3 returns null.
			if ( this.currPCDepth >= gtCommandBuffer.maxParameterCount ||
			     this.currPCDepth < 0 )
			{
				return null;
			}

			if ( this.currCommand[ this.currPCDepth ] >= this.commands.Count )
			{
				return null;
			}

			return this.commands[ this.currCommand[ this.currPCDepth ] ];
		}

		public void MoveToNextCommand()
		{
			// No bound check here; GetActiveCommand returning null reports running past the end.
			++this.currCommand[ this.currPCDepth ];
		}

		public void JumpTo( Int32 cmdIndex )
		{
			// Nesting has to stay below 32 levels, because the array holds one slot per level.
			++this.currPCDepth;
			this.currCommand[ this.currPCDepth ] = cmdIndex;
		}

		public void LeaveJump()
		{
			// The popped slot is not cleared; the lower level still points wherever its counter
			// was left.
			--this.currPCDepth;
		}

		private const Int32 maxParameterCount = 32;
		private List< gtCommand > commands;
		private Int32[] currCommand;
		private Int32 currPCDepth;
	}
}
