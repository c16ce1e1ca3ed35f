/*
 * Maps between a small set of WPF colours and DXF colour index numbers in both directions. Convert
 * falls back to black for any index outside 1–6, 8 and 9, so 0 and 7 both give black. ConvertBack
 * returns 7 for black and 256 for any colour not in its list.
 */
using System.Windows.Media;

namespace SyneLin.LibraryDxf.Converters
{
    public static class DxfColorConverter
    {
        /// <summary>
        /// Index 7 has no case of its own and reaches black through the default branch.
        /// </summary>
        public static Color Convert(int color)
        {
            switch (color)
            {
                case 1: return Colors.Red; 
                case 2: return Colors.Yellow;
                case 3: return Colors.LightGreen; 
                case 4: return Colors.Cyan; 
                case 5: return Colors.Blue; 
                case 6: return Colors.Magenta; 
                case 8: return Colors.Gray; 
                case 9: return Colors.LightGray; 
                default: return Colors.Black;
            }
        }

        public static int ConvertBack(Color color)
        {
            return ConvertBack(ref color);
        }

        /// <summary>
        /// Matches by exact colour equality, so a colour that differs from a listed one in a single
        /// channel falls through to 256; the by-value overload forwards here.
        /// </summary>
        public static int ConvertBack(ref Color color) 
        {
            if (color == Colors.Black)
            {
                return 7;
            }
            else if (color == Colors.Red)
            {
                return 1;
            }
            else if (color == Colors.Yellow)
            {
                return 2;
            }
            else if (color == Colors.LightGreen)
            {
                return 3;
            }
            else if (color == Colors.Cyan)
            {
                return 4;
            }
            else if (color == Colors.Blue)
            {
                return 5;
            }
            else if (color == Colors.Magenta)
            {
                return 6;
            }
            else if (color == Colors.Gray)
            {
                return 8;
            }
            else if (color == Colors.LightGray)
            {
                return 9;
            }
            else
            {
                return 256;
            }
        }
    }
}
