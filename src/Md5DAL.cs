/*
 * Hashes passwords with MD5 into 16 hex characters, and checks an entered hash against a stored
 * one by substring search.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JALBELIO
{
    /// <summary>
    /// 密码的MD5密文：16位密文是32位MD5的中间16位。
    /// </summary>
    public static class Md5DAL
    {
        public static string GetMd516(string mingwen)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The password is hashed as UTF-8 bytes, so non-ASCII passwords hash the same on
                // every machine.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(mingwen));
                // Bytes 4 to 11 give hex characters 9 to 24 of the 32-character digest, in
                // uppercase once the dashes are removed.
                return BitConverter.ToString(hash, 4, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// 保存的密文(32位或16位)含有输入密码的16位密文即为正确。
        /// </summary>
        public static bool Judge(string miwen, string shuru)
        {
            // The comparison ignores case, so a stored digest in lowercase still matches the
            // uppercase text that GetMd516 produces.
            return miwen.IndexOf(shuru, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
