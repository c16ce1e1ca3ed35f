using GALVENO.Geometry3D;
using System.Windows;

namespace AnalysisModel
{
    /// <summary>
    /// Helpers that decide equality by comparing values as they would be written to the solver
    /// file, so two numbers count as equal when their formatted text is the same.
    /// </summary>
    public static class NastranFormatHelper
    {
        /// <summary>
        /// Short format uses the 8-character field formatter and long format the extended
        /// formatter, so the same pair can compare equal in one mode and unequal in the other.
        /// </summary>
        public static bool Compare(double x, double y, bool longFormat)
        {
            if (!longFormat)
            {
                return string.Compare(NastranFormat.DoubleToStringFormated(x), NastranFormat.DoubleToStringFormated(y)) == 0;
            }

            return string.Compare(NastranFormat.DoubleToAnExtendFormatedString(x), NastranFormat.DoubleToAnExtendFormatedString(y)) == 0;
        }

        /// <summary>
        /// Compares two vectors based on their components and the specified format.
        /// </summary>
        public static bool Compare(Vector3D x, Vector3D y, bool longFormat)
        {
            // Components are compared in X, Y, Z order and the first mismatch stops the check.
            return Compare(x.DirectionX, y.DirectionX, longFormat) && Compare(x.DirectionY, y.DirectionY, longFormat) &&
                   Compare(x.DirectionZ, y.DirectionZ, longFormat);
        }

        /// <summary>
        /// Compares two points based on their components and the specified format.
        /// </summary>
        public static bool Compare(IPoint3D x, IPoint3D y, bool longFormat)
        {
            return Compare(x.X, y.X, longFormat) && Compare(x.Y, y.Y, longFormat) && Compare(x.Z, y.Z, longFormat);
        }

        /// <summary>
        /// Compares two WPF Vectors based on their components and the specified format.
        /// </summary>
        public static bool Compare(Vector x, Vector y, bool longFormat)
        {
            // Only the two in-plane components exist here, so no third comparison is made.
            return Compare(x.X, y.X, longFormat) && Compare(x.Y, y.Y, longFormat);
        }

        /// <summary>
        /// Compares two WPF Points based on their components and the specified format.
        /// </summary>
        public static bool Compare(Point x, Point y, bool longFormat)
        {
            return Compare(x.X, y.X, longFormat) && Compare(x.Y, y.Y, longFormat);
        }
    }
}
