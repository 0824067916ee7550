/*
 * Encrypts and decrypts strings with DES, carrying the cipher bytes as Base64 text. Both
 * directions use the same fixed IV. IP and _IP are the matching encrypt and decrypt pair. The
 * one-argument overloads use a built-in key and the two-argument ones a caller's key, so text only
 * decrypts with the key it was encrypted with. Failures come back as null rather than as
 * exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace IPChecker
{
    /// <summary>
    /// 类功能：ip地址加密类
    /// </summary>
    static class IPEncryptor
    {
        public static string IP(string ip)
        {
            return DesEncript(ip, "KEY_HERE", "vf5322&*");
        }

        public static string _IP(string ip)
        {
            return DesDecript(ip, "KEY_HERE", "vf5322&*");
        }

        public static string IP(string ip, string key)
        {
            return DesEncript(ip, key, "vf5322&*");
        }

        public static string _IP(string ip, string key)
        {
            return DesDecript(ip, key, "vf5322&*");
        }

        #region DES 加解密方法
        /// <summary>
        ///  使用DES加密算法加密字符串。
        /// </summary>
        /// <param name="inputString">待加密的字符串。</param>
        /// <param name="key">8 位字符的密钥字符串。</param>
        /// <param name="iv">8 位字符的初始化向量字符串。</param>
        /// <returns>加密成功返回加密后的字符串，失败返回 null 。</returns>
        private static string DesEncript(string inputString, string key, string iv)
        {
            // Uses the first 8 characters of key and iv as UTF-8 bytes. Fewer than 8 characters,
            // characters that encode to more than one byte, or a null input all throw and are
            // caught, returning null.
            try
            {
                byte[] inputByteArray;
                byte[] keyByte = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                byte[] ivByte = Encoding.UTF8.GetBytes(iv.Substring(0, 8));
                inputByteArray = Encoding.UTF8.GetBytes(inputString);
                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding.
                // FlushFinalBlock writes the padded last block before ms is read, so it must come
                // before ToArray.
                CryptoStream cs = new CryptoStream(ms, dcsp.CreateEncryptor(keyByte, ivByte), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 将使用DES加密算法加密的字符串解密。
        /// </summary>
        /// <param name="inputString">待解密的字符串。</param>
        /// <param name="key">8 位字符的密钥字符串(需要和加密时相同)。</param>
        /// <param name="iv">8 位字符的初始化向量字符串(需要和加密时相同)。</param>
        /// <returns>解密成功返回解密后的字符串，失败返回 null 。</returns>
        private static string DesDecript(string inputString, string key, string iv)
        {
            try
            {
                byte[] keyByte = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                byte[] ivByte = Encoding.UTF8.GetBytes(iv.Substring(0, 8));
                // Invalid Base64 throws here and yields null. With a different key or IV, the
                // padding check in FlushFinalBlock usually fails the same way; otherwise garbled
                // text is returned.
                byte[] inputByteArray = Convert.FromBase64String(inputString);

                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dcsp.CreateDecryptor(keyByte, ivByte), CryptoStreamMode.Write);

                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }
}
