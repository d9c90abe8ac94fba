/*
 * Encrypts and decrypts text with DES or AES, taking UTF-8 plaintext and giving Base64 ciphertext.
 * Each public method builds a fresh algorithm from a hashed passphrase, runs one
 * TransformFinalBlock through the shared Encrypt or Decrypt helper, then disposes the algorithm.
 * The IV is derived from the key, or from a given IV string, rather than drawn at random. So the
 * same text and key always give the same ciphertext, and decrypting needs the same key and IV
 * string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Ping.EntityFramework.Utils
{
    /// <summary>
    /// 加密解密帮助类(密文为Base64字符串)
    /// </summary>
    public class CryptoUtil
    {
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥</param>
        /// <param name="iv">向量,为null时由密钥生成</param>
        public static string DESEncrypt(string text, string key, string iv = null)
        {
            using (var des = CreateDES(key, iv))
            {
                return Encrypt(des, text);
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="key">密钥</param>
        /// <param name="iv">向量,为null时由密钥生成</param>
        public static string DESDecrypt(string text, string key, string iv = null)
        {
            using (var des = CreateDES(key, iv))
            {
                return Decrypt(des, text);
            }
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥</param>
        public static string AESEncrypt(string text, string key)
        {
            using (var aes = CreateAES(key))
            {
                return Encrypt(aes, text);
            }
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="key">密钥</param>
        public static string AESDecrypt(string text, string key)
        {
            using (var aes = CreateAES(key))
            {
                return Decrypt(aes, text);
            }
        }

        /// <summary>
        /// 任意长度的密钥经MD5生成DES所需的8字节密钥和向量
        /// </summary>
        private static SymmetricAlgorithm CreateDES(string key, string iv)
        {
            // MD5 yields 16 bytes. Bytes 0-7 become the 8-byte DES key and, with no iv, bytes 8-15
            // become the IV; a given iv string is hashed separately and its first 8 bytes are
            // used.
            byte[] keyHash = Hash(MD5.Create(), key);
            var des = DES.Create();
            des.Key = Slice(keyHash, 0, 8);
            des.IV = iv == null ? Slice(keyHash, 8, 8) : Slice(Hash(MD5.Create(), iv), 0, 8);
            return des;
        }

        /// <summary>
        /// 任意长度的密钥经SHA256生成AES所需的32字节密钥,经MD5生成16字节向量
        /// </summary>
        private static SymmetricAlgorithm CreateAES(string key)
        {
            var aes = Aes.Create();
            // SHA256 gives 32 bytes, so the key is always AES-256 whatever the passphrase length;
            // MD5's 16 bytes match the AES block size for the IV.
            aes.Key = Hash(SHA256.Create(), key);
            aes.IV = Hash(MD5.Create(), key);
            return aes;
        }

        private static byte[] Hash(HashAlgorithm algorithm, string value)
        {
            // The helper disposes the hash object it is handed, so each caller passes a newly
            // created one.
            using (algorithm)
            {
                return algorithm.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
        }

        private static byte[] Slice(byte[] bytes, int offset, int count)
        {
            byte[] result = new byte[count];
            Array.Copy(bytes, offset, result, 0, count);
            return result;
        }

        private static string Encrypt(SymmetricAlgorithm algorithm, string text)
        {
            // Mode and padding stay at the created object's defaults; TransformFinalBlock pads and
            // encrypts the whole input in one call.
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform transform = algorithm.CreateEncryptor())
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static string Decrypt(SymmetricAlgorithm algorithm, string text)
        {
            // Input that is not Base64 makes FromBase64String throw FormatException before any
            // decryption.
            byte[] data = Convert.FromBase64String(text);
            using (ICryptoTransform transform = algorithm.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
