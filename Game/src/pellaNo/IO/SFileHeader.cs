using System.IO;

using pellaNo;
using pellaNo.Manager;

namespace pellaNo.IO
{
	/// <summary>
	/// The header in front of every framework file and save: the four-character tag
	/// (gtFileManager.kBlFileHeaderTag or kBlUnityFileHeaderTag), then the data code, version,
	/// timestamp, flags and the size of the data that follows, each an Int32.
	/// </summary>
	public struct SFileHeader
	{
		public string headerTag;
		public int dataCode;
		public int version;
		public int timestamp;
		public int fileFlag;
		public int fileSize;

		/// <summary>
		/// Reads the header at the buffer's cursor. Data that does not start with a framework tag
		/// gives kNotBlFile.
		/// </summary>
		public BlErrorCode Read(gtBuffer buffer)
		{
			headerTag = buffer.ReadString(4);
			if (headerTag != gtFileManager.kBlFileHeaderTag && headerTag != gtFileManager.kBlUnityFileHeaderTag)
			{
				return BlErrorCode.kNotBlFile;
			}

			dataCode = buffer.ReadInt32();
			version = buffer.ReadInt32();
			timestamp = buffer.ReadInt32();
			fileFlag = buffer.ReadInt32();
			fileSize = buffer.ReadInt32();
			return buffer.lastError;
		}

		/// <summary>
		/// Reads the header at the reader's position. Data shorter than a header has no tag, so the
		/// caller's tag check refuses it; it gives kNotBlFile.
		/// </summary>
		public BlErrorCode Read(BinaryReader reader)
		{
			if (reader.BaseStream.Length - reader.BaseStream.Position < 24)
			{
				headerTag = string.Empty;
				return BlErrorCode.kNotBlFile;
			}
			headerTag = new string(reader.ReadChars(4));
			dataCode = reader.ReadInt32();
			version = reader.ReadInt32();
			timestamp = reader.ReadInt32();
			fileFlag = reader.ReadInt32();
			fileSize = reader.ReadInt32();
			return BlErrorCode.kSuccess;
		}

		public void Write(gtBuffer buffer)
		{
			buffer.AppendValue(headerTag, 4);
			buffer.AppendValue(dataCode);
			buffer.AppendValue(version);
			buffer.AppendValue(timestamp);
			buffer.AppendValue(fileFlag);
			buffer.AppendValue(fileSize);
		}

		public void Write(BinaryWriter writer)
		{
			writer.Write((headerTag ?? string.Empty).PadRight(4, '\0').Substring(0, 4).ToCharArray());
			writer.Write(dataCode);
			writer.Write(version);
			writer.Write(timestamp);
			writer.Write(fileFlag);
			writer.Write(fileSize);
		}
	}
}
