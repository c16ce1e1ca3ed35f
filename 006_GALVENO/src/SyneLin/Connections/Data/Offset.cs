/*
 * Holds four separate edge offsets as a mutable value type, with shorthand constructors that fill
 * them all alike or in pairs.
 */
using GALVENO;

namespace SyneLin.Connections.Data
{
    public struct Offset
    {
        public double Left;
        public double Right;
        public double Top;
        public double Bottom;

        public Offset(double uniformOffset) : this(uniformOffset, uniformOffset, uniformOffset, uniformOffset) { }
        /// <summary>
        /// Offset(2, 5) yields Left = Right = 2 and Top = Bottom = 5.
        /// </summary>
        public Offset(double leftRight, double topBottom) : this(leftRight, leftRight, topBottom, topBottom) { }
        public Offset(double left, double right, double top, double bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }


    }
}
