using System.Linq;

namespace DotNetKit
{
    /// <summary>
    /// The kit's default hashcode algorithm uses a seed from Random.org. The kit's algorithm performs best with at most four hash values.
    /// </summary>
    public static class KitHashCode
    {
        /// <summary>
        /// Also returned for null instances, so null hashes to a fixed non-zero value.
        /// </summary>
        public const int Seed = 1642088727;

        public static int GetHashCode(object instance)
        {
            if (instance is null)
            {
                return Seed;
            }

            return instance.GetHashCode();
        }

        public static int GetHashCode(int hash1, int hash2)
        {
            // hash1 * 33 XOR hash2, wrapping on overflow; e.g. (1, 2) gives 33 ^ 2 = 35.
            return (((hash1 << 5) + hash1) ^ hash2);
        }

        public static int GetHashCode(int hash1, int hash2, int hash3)
        {
            return GetHashCode(GetHashCode(hash1, hash2), hash3);
        }

        public static int GetHashCode(int hash1, int hash2, int hash3, int hash4)
        {
            return GetHashCode(GetHashCode(hash1, hash2, hash3), hash4);
        }

        public static int GetHashCode(int hash, params int[] hashes)
        {
            // Folds left, so (a, b, c) equals GetHashCode(GetHashCode(a, b), c); an empty array
            // returns hash.
            return hashes.Aggregate(hash, GetHashCode);
        }
    }
}
