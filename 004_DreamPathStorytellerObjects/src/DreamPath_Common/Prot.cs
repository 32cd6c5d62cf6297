/*
 * Encrypts text to a file, and decrypts it back, with AES under the caller's key and IV; both
 * calls must get the same pair. The text is UTF-8 encoded before encryption and read back as
 * UTF-8.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DreamPath_Common
{
    /// <summary>
    /// File protection shared by the composer and the storyteller: books (.dpc), exports (.dps)
    /// and saved states are AES-256-CBC over the UTF-8 text.
    /// </summary>
    public static class Prot
    {
        public static void EncryptTextToFile(string text, string path, byte[] key, byte[] iv)
        {
            // FileMode.Create truncates any existing file. Disposing the CryptoStream at the end
            // of the block writes the final padded block.
            using (Aes aes = Aes.Create())
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (CryptoStream crypto = new CryptoStream(file, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                crypto.Write(data, 0, data.Length);
            }
        }

        public static string DecryptTextFromFile(string path, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (CryptoStream crypto = new CryptoStream(file, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto, new UTF8Encoding(false)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
