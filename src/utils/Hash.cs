/*
 * Static helpers that hash strings and return lowercase hexadecimal text. hmacDigest computes
 * HMAC-SHA1 over ASCII bytes, sha1 hashes UTF-8 bytes, and both format their result through
 * ByteToString.
 */
namespace net.ralmero.rcsdk.utils
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    public class Hash
    {
        public static string hmacDigest(string msg, string keyString)
        {
            string hash = null;
            // ASCII encoding turns each non-ASCII character into '?', so different inputs can
            // produce the same digest.
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(keyString)))
            {
                hash = ByteToString(hmac.ComputeHash(Encoding.ASCII.GetBytes(msg)));
            }
            return hash;
        }

        public static string sha1(string password)
        {
            string result = "";

            // Uses UTF-8 here, unlike the ASCII used by hmacDigest.
            byte[] temp = UTF8Encoding.UTF8.GetBytes(password);

            System.Security.Cryptography.SHA1 sha1 = new SHA1CryptoServiceProvider();

            result = ByteToString(sha1.ComputeHash(temp));

            return result;
        }


        private static string ByteToString(IEnumerable<byte> data)
        {
            // Writes two lowercase hex digits per byte, e.g. 0x0A gives "0a", so a 20-byte SHA-1
            // digest gives 40 characters.
            return string.Concat(data.Select(b => b.ToString("x2")));
        }
    }
}
