/*
 * Encrypts and decrypts strings with AES, deriving the key and IV only from a kind string. The
 * same text and kind therefore always give the same Base64 output. Each ED* wrapper fixes one
 * kind, and a value must be decrypted with the kind it was encrypted under.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SALEPURCHASEMINIAPPLICATION.CLASS
{
    // deterministic encryption of stored values: AES with a fixed key and IV per kind of value
    internal static class EDCRYPT
    {
        static Aes Create(string kind)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // The key is the 32-byte SHA-256 of the UTF-8 prefix plus kind, which gives
                // AES-256. The IV is the first 16 bytes of the hash of that key.
                byte[] key = sha.ComputeHash(Encoding.UTF8.GetBytes("SPMINIAPP-" + kind));
                aes.Key = key;
                aes.IV = sha.ComputeHash(key).Take16();
            }
            return aes;
        }

        /// <summary>
        /// Copies the first 16 bytes. Its only caller passes a 32-byte SHA-256 hash, so the copy
        /// never runs short.
        /// </summary>
        static byte[] Take16(this byte[] b)
        {
            byte[] r = new byte[16];
            Array.Copy(b, r, 16);
            return r;
        }

        public static string Encrypt(string kind, string text)
        {
            using (Aes aes = Create(kind))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                // Text becomes UTF-16 at two bytes per character, and the default PKCS7 padding
                // fills to 16-byte blocks. For example, "ab" is 4 bytes, padded to 16, giving 24
                // Base64 characters. An 8-character text is exactly 16 bytes, so it gains a full
                // pad block: 32 bytes, or 44 characters. Null is encrypted like an empty string.
                byte[] plain = Encoding.Unicode.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string kind, string text)
        {
            using (Aes aes = Create(kind))
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                // Input that is not valid Base64 makes FromBase64String throw a FormatException,
                // which reaches the caller.
                byte[] cipher = Convert.FromBase64String(text ?? "");
                return Encoding.Unicode.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }

    public static class EDPassword
    {
        public static string Encrypt(string text) { return EDCRYPT.Encrypt("PASSWORD", text); }
        public static string Decrypt(string text) { return EDCRYPT.Decrypt("PASSWORD", text); }
    }

    public static class EDIActive
    {
        public static string Encrypt(string text) { return EDCRYPT.Encrypt("IACTIVE", text); }
        public static string Decrypt(string text) { return EDCRYPT.Decrypt("IACTIVE", text); }
    }

    public static class EDDate
    {
        public static string Encrypt(string text) { return EDCRYPT.Encrypt("DATE", text); }
        public static string Decrypt(string text) { return EDCRYPT.Decrypt("DATE", text); }
    }

    public static class EDLicense
    {
        public static string Encrypt(string text) { return EDCRYPT.Encrypt("LICENSE", text); }
        public static string Decrypt(string text) { return EDCRYPT.Decrypt("LICENSE", text); }
    }

    public static class EDMachineUId
    {
        public static string Encrypt(string text) { return EDCRYPT.Encrypt("MACHINEUID", text); }
        public static string Decrypt(string text) { return EDCRYPT.Decrypt("MACHINEUID", text); }
    }
}
