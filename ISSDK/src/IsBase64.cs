namespace ISSDK {
	using System;
	using System.Text;

	public class IsBase64 {

		/// <summary>
		/// 解码Base64
		/// </summary>
		/// <param name="str">传入Base64编码的str</param>
		/// <returns></returns>
		public static string FromBase64(string str) {
			return FromBase64(str, Encoding.UTF8);
		}

		/// <summary>
		/// 解码Base64
		/// </summary>
		/// <param name="str">传入Base64编码的str</param>
		/// <param name="encoder">编码类型</param>
		/// <returns></returns>
		public static string FromBase64(string str, Encoding encoder) {
			// Any failure, including input that is not valid Base64, returns the input unchanged,
			// so callers cannot tell decoded text from undecoded text.
			try {
				// Null or empty input is returned as is.
				if (string.IsNullOrEmpty(str))
					return str;
				// A null encoding falls back to UTF-8.
				if (encoder == null) {
					encoder = Encoding.UTF8;
				}

				byte[] bytes = Convert.FromBase64String(str);
				return encoder.GetString(bytes);
			} catch {
				return str;
			}
		}

		/// <summary>
		/// 转Base64编码
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string ToBase64(string str) {
			return ToBase64(str, Encoding.UTF8);
		}

		/// <summary>
		/// 转Base64编码
		/// </summary>
		/// <param name="str"></param>
		/// <param name="encoder"></param>
		/// <returns></returns>
		public static string ToBase64(string str, Encoding encoder) {
			// On any failure the original string is returned unencoded.
			try {
				if (string.IsNullOrEmpty(str))
					return str;
				if (encoder == null) {
					encoder = Encoding.UTF8;
				}

				byte[] bytes = encoder.GetBytes(str);
				return Convert.ToBase64String(bytes);
			} catch {
				return str;
			}
		}
	}
}
