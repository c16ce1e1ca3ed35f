/*
 * Computes an MD5 digest of a file or stream and returns it as a lowercase hex string. Both
 * overloads go through one stream routine, and each object reuses its single MD5 instance across
 * calls.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DotNetKit
{
    public class FileChecksum
    {
        private readonly MD5 md5 = MD5.Create();

        public string Calculate(string file)
        {
            return CalculateChecksum(file);
        }

        public string Calculate(Stream stream)
        {
            return CalculateStreamChecksum(stream);
        }

        private string CalculateChecksum(string file)
        {
            // Opens read-only while letting other processes keep writing the file.
            using (var fileStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return CalculateStreamChecksum(fileStream);
            }
        }

        private string CalculateStreamChecksum(Stream stream)
        {
            var hashBytes = md5.ComputeHash(stream);

            var sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // Each byte gives two lowercase hex digits, so the 16-byte MD5 hash yields 32
                // characters.
                sb.Append(hashBytes[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
