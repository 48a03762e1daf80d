using System.Security.Cryptography;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// MD5 摘要，返回 32 位小写十六进制字符串
    /// </summary>
    public static class MD5Crypt
    {
        public static string Encrypt(string str)
        {
            return Encrypt(Encoding.UTF8.GetBytes(str ?? ""));
        }

        public static string Encrypt(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(bytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
