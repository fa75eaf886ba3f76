/*
 * Hashes a string's UTF-8 bytes with MD5 and writes each byte as two lowercase hex digits, giving
 * 32 characters; the tests build grid layout file names from it.
 */
using System.Security.Cryptography;
using System.Text;

namespace XdCxRhDw.Framework
{
    public static class MD5Helper
    {
        /// <summary>
        /// 字符串(UTF-8)的MD5, 32位小写十六进制
        /// </summary>
        public static string StrToMD5(string str)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(str)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
