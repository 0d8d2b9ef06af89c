/*
 * Computes message digests of byte arrays, strings, files and base64 input, returning hex (via
 * ByteAndHexUtil) or base64 text. Most overloads funnel into hash(byte[], algorithm, encoding) or
 * hashFile(FileStream, ...). Those two create the algorithm by name and pick the output encoding.
 * Failures inside those paths are caught and turned into an empty string, while some string
 * overloads return null instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace 联网
{
	public class HashUtil
	{
		/// <summary>
		/// Names go to HashAlgorithm.Create after hyphens are removed.
		/// </summary>
		private static String ALGORITHM_DEFAULT ="MD5";
		private static String DEFAULT_CHARSET = "UTF-8";

		private HashUtil() { }

		public static String hashMd5(byte[] sByte)
		{
			return hash(sByte, ALGORITHM_DEFAULT, "HEX");
		}

		/// @Methodname hashMd5
		/// @param s
		/// @param charset
		/// @return String
		public static String hashMd5(String s, String charset)
		{
			// Always hashes UTF-8 and returns uppercase hex: BitConverter yields "0A-FF", which
			// becomes "0AFF".
			byte[] sByte = Encoding.UTF8.GetBytes(s);
			var md5 = new MD5CryptoServiceProvider();
			 return BitConverter.ToString(md5.ComputeHash(sByte)).Replace("-", "");
		}
		/// 
		/// @param sByte
		/// @param resultEncode
		///            可为空,可为 hex
		/// @return hash
		public static String hash(byte[] sByte, String resultEncode)
		{
			return hash(sByte, ALGORITHM_DEFAULT, resultEncode);
		}

		/// 
		/// @param sByte
		/// @param algorithm
		///            MD2,MD5,SHA-1,SHA-256,SHA-384,SHA-512
		/// @param resultEncode
		///            hex,base64
		/// @return hash
		public static String hash(byte[] sByte, String algorithm,
			String resultEncode)
		{

			// Null or empty input returns "" without creating a hasher.
			if (sByte == null || sByte.Length < 1)
			{
				return "";
			}

			if (string.IsNullOrWhiteSpace(algorithm))
			{
				algorithm = ALGORITHM_DEFAULT;
			}
			String result = "";
			try
			{
				// "SHA-256" becomes "SHA256" here, so both spellings are accepted.
				using (var hasher = HashAlgorithm.Create(algorithm.Replace("-", "")))
				{
					byte[] digest = hasher.ComputeHash(sByte);

					// Null, blank or "hex" in any case gives hex. "base64" gives base64. Any other
					// value leaves the result "".
					if (string.IsNullOrWhiteSpace(resultEncode) || (resultEncode.Equals("hex", StringComparison.OrdinalIgnoreCase)))
					{
						result = ByteAndHexUtil.bytesToHexs(digest);
					}
					else if (resultEncode.Equals("base64", StringComparison.OrdinalIgnoreCase))
					{
						result = Convert.ToBase64String(digest);
					}
				}

			}
			catch (Exception)
			{

			}
			return result;
		}

		public static String hash(String s, String charset, String algorithm,
			String resultEncode)
		{
			if (string.IsNullOrWhiteSpace(charset))
			{
				// A blank charset means UTF-8. An unknown charset makes GetEncoding throw, and the
				// catch turns that into "".
				charset = DEFAULT_CHARSET;
			}
			try
			{
				return hash(Encoding.GetEncoding(charset).GetBytes(s), algorithm, resultEncode);
			}
			catch (Exception )
			{

			}
			return "";
		}

			public static String md5(byte[] sByte, String resultEncode)
		{
			return hash(sByte, "MD5", resultEncode);
		}

		public static String md5(String s, String resultEncode)
		{
			try
			{
				return hash(Encoding.GetEncoding(DEFAULT_CHARSET).GetBytes(s), "MD5", resultEncode);
			}
			catch (Exception)
			{

			}
			// Returns null only when encoding the string throws; a failed hash still returns "".
			return null;
		}

		public static String md5(String s, String charset, String resultEncode)
		{
			try
			{
				return md5(Encoding.GetEncoding(charset).GetBytes(s), resultEncode);
			}
			catch (Exception)
			{

			}
			return null;
		}
		/// <summary> sha256 加密 </summary>
		/// <param name="s">待加密数据</param>
		/// <returns></returns>
		public static String sha256(String s,String resultEncode)
		{
			try
			{
				return getSha256str(s);
			}
			catch (Exception)
			{

			}
			return null;
		}

		/// 
		/// Sha256加密，UTF-8编码
		/// 返回加密后的小写16进制字符串
		/// 
		public static string getSha256str(string hash)
		{
			var sha256Hasher = SHA256.Create();
			byte[] digest = sha256Hasher.ComputeHash(Encoding.UTF8.GetBytes(hash));
			var sb = new StringBuilder();
			// Lowercase hex, 64 characters for the 32-byte SHA-256 digest.
			for (var i = 0; i < digest.Length; i++) sb.Append(digest[i].ToString("x2"));
			return sb.ToString();
		}
		/// 
		/// MD5加密，UTF-8编码
		/// 
		
		private static String getMD5Str(String data)
		{
			byte[] sByte = Encoding.UTF8.GetBytes(data);
			var md5 = new MD5CryptoServiceProvider();
			return BitConverter.ToString(md5.ComputeHash(sByte)).Replace("-", "");
		}
		/// 
		/// @param filePath
		/// @param resultEncode
		/// @return
		public static String hashFile(String filePath, String resultEncode)
		{
			return hashFile(filePath, ALGORITHM_DEFAULT, resultEncode);
		}

		/// 
		/// @param filePath
		/// @param algorithm
		/// @param resultEncode
		/// @return
		public static String hashFile(String filePath, String algorithm,
			String resultEncode)
		{
			if (filePath == null || filePath.Length == 0)
			{
				return "";
			}

			// The stream is opened here and closed by the overload. A missing file throws from
			// File.OpenRead, outside that overload's try.
			return hashFile(File.OpenRead(filePath), algorithm, resultEncode);
		}

		/// 
		/// @param f
		/// @param algorithm
		/// @param resultEncode
		///            可为空,可为 hex
		/// @return
		public static String hashFile(FileStream f, String algorithm,
			String resultEncode)
		{
			String result = "";
			try
			{
				using (var hasher = System.Security.Cryptography.HashAlgorithm.Create(algorithm.Replace("-", "")))
				{
					// Reads the stream from its current position to the end.
					byte[] digest = hasher.ComputeHash(f);

					if (StrUtil.isBlank(resultEncode) || resultEncode.Equals("hex", StringComparison.OrdinalIgnoreCase))
					{
						result = ByteAndHexUtil.bytesToHexs(digest);
					}
					else if (resultEncode.Equals("base64", StringComparison.OrdinalIgnoreCase))
					{
						result = Convert.ToBase64String(digest);
					}
					else
					{
						result = "";
					}
				}

			}
			catch (Exception)
			{

			}
			finally
			{
				try
				{
					// Closing in finally releases the file whether hashing succeeded or threw.
					f.Close();
				}
				catch (Exception)
				{

				}
			}
			return result;
		}



		/// @Methodname base64ToHex
		/// @param base64Str
		/// @return String
		public static String base64ToHex(String base64Str)
		{
			// Malformed base64 throws FormatException to the caller; nothing is caught here.
			return ByteAndHexUtil.bytesToHexs(Convert.FromBase64String(base64Str));
		}

	}
}
