using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 字符串（UTF-8）与 Base64 互转
    /// </summary>
    public static class Base64
    {
        public static string ToBase64(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str ?? ""));
        }

        public static string FromBase64(string str)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str ?? ""));
        }
    }

    /// <summary>
    /// 字符串（UTF-8）与十六进制互转
    /// </summary>
    public static class Base16
    {
        public static string Byte2HEX(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static string ToBase16(string str)
        {
            return Byte2HEX(Encoding.UTF8.GetBytes(str ?? ""));
        }

        public static string FromBase16(string hex)
        {
            hex = hex ?? "";
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }

    /// <summary>
    /// 十六进制串还原成字符串（020 的请求地址、头等以此形式写在代码中）
    /// </summary>
    public class WebStringHelp
    {
        public string getHexString(string hex)
        {
            return Base16.FromBase16(hex);
        }
    }

    /// <summary>
    /// 本地保存的密码、密钥等的对称加密（AES），密文为 Base64
    /// </summary>
    public static class RijndaelCrypt
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Renrafen.CommonUtil.RijndaelCrypt"));
        private static readonly byte[] IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Renrafen.CommonUtil"));

        public static string EncryptTo(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            using (Rijndael rijndael = Rijndael.Create())
            using (ICryptoTransform transform = rijndael.CreateEncryptor(Key, IV))
            {
                byte[] input = Encoding.UTF8.GetBytes(str);
                return Convert.ToBase64String(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }

        public static string DecryptTo(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            using (Rijndael rijndael = Rijndael.Create())
            using (ICryptoTransform transform = rijndael.CreateDecryptor(Key, IV))
            {
                byte[] input = Convert.FromBase64String(str);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
