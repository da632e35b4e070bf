/*
 * Computes the MD5 digest of a string's UTF-8 bytes with one shared hasher and returns it as 32
 * lowercase hex characters, two per byte.
 */
using System.Text;
using System.Security.Cryptography;


namespace pellaNo.Utilities {
	public class gtMd5 {
		static readonly MD5 hasher = MD5.Create();

		//-------------------------------------------------------------
		// Performs an md5 hash on input
		public static string GetHash(string data) {
			byte[] result = hasher.ComputeHash(Encoding.UTF8.GetBytes(data));
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < result.Length; ++i) {
				sb.Append(result[i].ToString("x2"));
			}
			return sb.ToString();
		}

	}
}
