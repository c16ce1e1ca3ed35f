using System.IO;

namespace SolverM
{
    public partial class Input
    {
        public static partial class GINXfile
        {
            /// <summary>
            /// Header of the mesh generator's GINX file: 4-byte integers at the start of the file,
            /// the first of which holds their count (so the header is read without knowing its
            /// length). Slots 3.. hold the positions, counts and record sizes of the blocks.
            /// </summary>
            public static class Header
            {
                public const int Size = 20;

                /// <summary>
                /// Reads the header from the start of the stream; nhead = 0 (and an empty header)
                /// for an empty file or one whose first number is not a header length that fits.
                /// </summary>
                public static void Read(BinaryReader br, out int[] header, out int nhead)
                {
                    header = new int[0];
                    nhead = 0;
                    Stream s = br.BaseStream;
                    if (s.Length < 4)
                        return;
                    s.Seek(0, SeekOrigin.Begin);
                    int n = br.ReadInt32();
                    if (n < 1 || (long)n * 4 > s.Length)
                        return;
                    header = new int[n];
                    header[0] = n;
                    for (int i = 1; i < n; i++)
                        header[i] = br.ReadInt32();
                    nhead = n;
                }

                /// <summary>A new header of <see cref="Size"/> slots: its length, nothing else set.</summary>
                public static int[] Create()
                {
                    int[] h = new int[Size];
                    h[0] = Size;
                    return h;
                }
            }
        }
    }
}
