/*
 * Turns a password into Base64 text and back with DES, using the fixed key and IV from
 * GetCryptoProvider. Encode writes the password and a newline through an encrypting stream, then
 * Base64-encodes the bytes. Decode undoes the Base64 and reads the first line back. Each call
 * builds its own provider, so the two sides share only the key and IV, and the same password
 * always gives the same text.
 */
namespace Rendario.Services.Email
{
    public static class PasswordEncoder
    {
        private static System.Security.Cryptography.SymmetricAlgorithm GetCryptoProvider()
        {
            var result = new System.Security.Cryptography.DESCryptoServiceProvider();
            // DES needs an 8-byte key and an 8-byte IV, so each ASCII string here must stay
            // exactly 8 characters.
            result.Key = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");

            result.IV = System.Text.Encoding.ASCII.GetBytes("IV_HERE_");

            return result;
        }

        public static string Encode(string password)
        {
            var passwordBytes = Encrypt(password, GetCryptoProvider());
            // For example, a 3-character password plus its newline fits one 8-byte block, which
            // gives 12 Base64 characters.
            return System.Convert.ToBase64String(passwordBytes);
        }

        public static string Decode(string encodedPassword)
        {
            var cypherText = System.Convert.FromBase64String(encodedPassword);
            return Decrypt(cypherText, GetCryptoProvider());
        }

        private static byte[] Encrypt(string plainText,
                                     System.Security.Cryptography.SymmetricAlgorithm cryptoProvider)
        {
            using (var mStream = new System.IO.MemoryStream())
            using (var cryptStream = new System.Security.Cryptography.CryptoStream(mStream,
                                                                                   cryptoProvider.CreateEncryptor(),
                                                                                   System.Security.Cryptography.CryptoStreamMode.Write))
            using (var writer = new System.IO.StreamWriter(cryptStream))
            {
                // Decrypt relies on this newline: ReadLine stops at the first line break, so a
                // password containing one comes back cut short.
                writer.WriteLine(plainText);
                // Closing the writer and the crypto stream flushes the final padded block; if
                // ToArray ran before that, the last block would be missing.
                writer.Close();
                cryptStream.Close();
                var result = mStream.ToArray();
                mStream.Close();
                return result;
            }
        }

        private static string Decrypt(byte[] cypherText,
                                      System.Security.Cryptography.SymmetricAlgorithm cryptoProvider)
        {
            using (var mStream = new System.IO.MemoryStream(cypherText))
            using (var cryptStream = new System.Security.Cryptography.CryptoStream(mStream,
                                                                                   cryptoProvider.CreateDecryptor(),
                                                                                   System.Security.Cryptography.CryptoStreamMode.Read))
            using (var reader = new System.IO.StreamReader(cryptStream))
            {
                var result = reader.ReadLine();
                reader.Close();
                cryptStream.Close();
                mStream.Close();
                return result;
            }
        }
    }
}
