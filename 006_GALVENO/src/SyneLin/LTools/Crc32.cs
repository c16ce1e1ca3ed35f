using System.Security.Cryptography;

namespace SyneLin.LTools
{
	/// <summary>
	/// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) as a hash algorithm; the hash is the
	/// four bytes of the checksum, most significant first.
	/// </summary>
	public class Crc32 : HashAlgorithm
	{
		private static readonly uint[] Table = CreateTable();
		private uint crc;

		public Crc32()
		{
			HashSizeValue = 32;
			Initialize();
		}

		public override void Initialize()
		{
			crc = 0xFFFFFFFF;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			for (int i = ibStart; i < ibStart + cbSize; i++)
			{
				crc = (crc >> 8) ^ Table[(crc ^ array[i]) & 0xFF];
			}
		}

		protected override byte[] HashFinal()
		{
			uint value = ~crc;
			return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}

		private static uint[] CreateTable()
		{
			var table = new uint[256];
			for (uint i = 0; i < 256; i++)
			{
				uint c = i;
				for (int k = 0; k < 8; k++)
				{
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				}

				table[i] = c;
			}

			return table;
		}
	}
}
