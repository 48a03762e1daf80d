using System;
using System.IO;
using System.IO.Compression;

namespace Renrafen.ToolBox.Business.Service.BaseData
{
    /// <summary>
    /// 压缩/解压缩字段工具
    /// </summary>
    public class GZipUtil
    {
        /// <summary>
        /// 字符串压缩
        /// </summary>
        public static string GZipCompressString(string rawString)
        {
            // Null and empty input both return an empty string without compressing, so an empty
            // result decompresses back to empty.
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = GZipCompress(rawData);
                if (zippedData != null)
                {
                    // The result is Base64 over gzip bytes of UTF-8 text. GZipDecompressString
                    // reverses each of these steps.
                    return (Convert.ToBase64String(zippedData));
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// ZIP压缩
        /// </summary>
        private static byte[] GZipCompress(byte[] rawData)
        {
            if (rawData == null)
                return null;

            MemoryStream ms = new MemoryStream();
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            // Close must come before ToArray because it flushes the last deflate block and the
            // gzip trailer.
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// 字符串解压缩
        /// </summary>
        public static string GZipDecompressString(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                // FromBase64String throws FormatException on text that is not Base64. It is not
                // caught here.
                byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
                byte[] rawData = GZipDecompress(zippedData);
                if (rawData != null)
                {
                    return (System.Text.Encoding.UTF8.GetString(rawData));
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// ZIP解压缩
        /// </summary>
        private static byte[] GZipDecompress(byte[] zippedData)
        {
            if (zippedData == null)
                return null;
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            // Output is read in 1024-byte chunks until Read returns 0, because the compressed
            // length gives no output size.
            byte[] block = new byte[1024];
            while (true)
            {
                // Data that is Base64 but not gzip fails in Read with InvalidDataException.
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                    break;
                else
                    outBuffer.Write(block, 0, bytesRead);
            }
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }
    }
}
