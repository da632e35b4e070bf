using System.IO;
using System.IO.Compression;

using pellaNo;

namespace pellaNo.IO
{
	/// <summary>
	/// Packs and unpacks file and save data: ZLib is the zlib stream format, GZip the gzip one.
	/// </summary>
	public static class blCompression
	{
		/// <summary>
		/// The buffer's written bytes, packed.
		/// </summary>
		public static byte[] Compress(gtBuffer buffer, ECompressionType type)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (Stream packer = OpenStream(output, type, CompressionMode.Compress))
				{
					packer.Write(buffer.Data, 0, buffer.Size);
				}
				return output.ToArray();
			}
		}

		/// <summary>
		/// Unpacks the first size bytes of data, which unpack to uncompressedSize bytes.
		/// </summary>
		public static byte[] Uncompress(byte[] data, int size, int uncompressedSize, ECompressionType type)
		{
			byte[] result = Unpack(new MemoryStream(data, 0, size), type);
			if (result.Length != uncompressedSize)
			{
				gtLogger.LogError("io", BlErrorCode.kBadData, "Unpacked {0} bytes where {1} were expected", result.Length, uncompressedSize);
			}
			return result;
		}

		/// <summary>
		/// Unpacks the next size bytes at the buffer's read cursor; null when they can't be read.
		/// </summary>
		public static byte[] Uncompress(gtBuffer buffer, int size, ECompressionType type)
		{
			byte[] data = buffer.ReadBytes(size);
			if (data == null)
			{
				return null;
			}
			return Unpack(new MemoryStream(data), type);
		}

		private static byte[] Unpack(MemoryStream input, ECompressionType type)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (Stream unpacker = OpenStream(input, type, CompressionMode.Decompress))
				{
					unpacker.CopyTo(output);
				}
				return output.ToArray();
			}
		}

		private static Stream OpenStream(Stream stream, ECompressionType type, CompressionMode mode)
		{
			if (type == ECompressionType.GZip)
			{
				return new GZipStream(stream, mode);
			}
			return new ZLibStream(stream, mode);
		}
	}
}
