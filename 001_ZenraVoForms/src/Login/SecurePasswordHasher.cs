/*
 * Creates and checks salted PBKDF2 password hashes. Hash draws a random 16-byte salt, derives 20
 * bytes with 10000 iterations and stores salt and hash together in Base64. Verify splits the
 * stored string, reuses its salt and iteration count, and compares the derived bytes.
 */
using System;
using System.Security.Cryptography;

namespace ZenraVo.Forms.Login
{
    /// <summary>
    /// Salted PBKDF2 password hashes, written as "$HASH$V1$iterations$base64(salt+hash)".
    /// </summary>
    public static class SecurePasswordHasher
    {
        private const int SaltSize = 16;
        private const int HashSize = 20;
        private const int Iterations = 10000;

        public static string Hash(string password)
        {
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            // This Rfc2898DeriveBytes constructor uses HMAC-SHA1, whose 20-byte output matches
            // HashSize.
            byte[] hash = new Rfc2898DeriveBytes(password, salt, Iterations).GetBytes(HashSize);

            byte[] hashBytes = new byte[SaltSize + HashSize];
            Array.Copy(salt, 0, hashBytes, 0, SaltSize);
            Array.Copy(hash, 0, hashBytes, SaltSize, HashSize);
            // 16 + 20 = 36 bytes become 48 Base64 characters.
            return "$HASH$V1$" + Iterations + "$" + Convert.ToBase64String(hashBytes);
        }

        /// <summary>
        /// True when the password gives the stored hash again with the stored salt and iteration count.
        /// </summary>
        public static bool Verify(string password, string hashedPassword)
        {
            string[] parts = hashedPassword.Split('$');
            // Splitting "$HASH$V1$10000$..." gives five parts, the first one empty, so any other
            // shape is rejected.
            if (parts.Length != 5 || parts[1] != "HASH" || parts[2] != "V1") return false;
            byte[] hashBytes = Convert.FromBase64String(parts[4]);
            byte[] salt = new byte[SaltSize];
            Array.Copy(hashBytes, 0, salt, 0, SaltSize);
            // The iteration count is read from the stored string, so hashes made with a different
            // count still verify.
            byte[] hash = new Rfc2898DeriveBytes(password, salt, Convert.ToInt32(parts[3])).GetBytes(HashSize);

            for (int i = 0; i < HashSize; i++)
                if (hashBytes[SaltSize + i] != hash[i]) return false;
            return true;
        }
    }
}
