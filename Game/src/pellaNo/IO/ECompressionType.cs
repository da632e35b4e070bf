/*
 * Names the two compression formats, ZLib (0) and GZip (1).
 */
using System; 

using C = System.Char;
using A = System.Array;

using pellaNo.IO;

using pellaNo;

namespace pellaNo.IO {
	public enum ECompressionType {
		ZLib = 0,
		GZip = 1
	}
}
