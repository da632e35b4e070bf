/*
 * Holds one command read from a JSON dictionary, with the "cmd" value as its name and every other
 * entry as a parameter.
 */
using System.Collections.Generic;

namespace pellaNo.Objects
{
	public class gtCommand : gtObject
	{
		public gtCommand()
		{
		}

		/// <summary>
		/// The "cmd" key is removed from the caller's dictionary before the rest is copied. When it
		/// is missing, the logged error code is returned and name and parameters stay null. A
		/// non-string "cmd" value throws InvalidCastException.
		/// </summary>
		public BlErrorCode Init( Dictionary<string, object> jsonCmd )
		{
			if ( !jsonCmd.ContainsKey( "cmd" ) )
			{
				return gtLogger.LogError( "objects", BlErrorCode.kBadData, "A command does not have a \"cmd\" json node." );
			}
			
			this.name = (string)jsonCmd[ "cmd" ];
			jsonCmd.Remove( "cmd" );
			this.parameters = new Dictionary<string, object>( jsonCmd );
			return BlErrorCode.kSuccess;
		}

		// functions
		public string Name
		{
			get { return this.name; }
		}
		
		/// <summary>
		/// A missing key throws gtException; that constructor also logs the error code.
		/// </summary>
		public object GetParameter( string key )
		{
			if ( !this.parameters.ContainsKey( key ) )
			{
				throw new gtException( string.Format( "Cannot find parameter \"{0}\" in the command with name \"{1}\"", key, this.name ), BlErrorCode.kParameterNotFound );
			}
			return this.parameters[ key ];
		}
		
		/// <summary>
		/// Returns the stored dictionary itself, so changes through it alter the command.
		/// </summary>
		public Dictionary<string, object> Parameters
		{
			get 
			{ 
				return this.parameters;
			}
		}
		
		// data
		private string name;
		private Dictionary< string, object > parameters;
	}
}
