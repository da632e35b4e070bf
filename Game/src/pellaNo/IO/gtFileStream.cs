using System.IO;

namespace pellaNo.IO
{
	/// <summary>
	/// A file opened for the framework's save reader and writer.
	/// </summary>
	public class gtFileStream : FileStream
	{
		public gtFileStream(string path, FileMode mode) : base(path, mode)
		{
		}
	}
}
