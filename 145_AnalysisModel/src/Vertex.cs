using System;
using GALVENO.Geometry3D;
using GALVENO;
using System.Globalization;

namespace AnalysisModel
{
    [Serializable]
    public class Vertex : AnalysisElemBase, IVertex, IPoint3D, ILongFormatSupport
    {
        /// <summary>
        /// Index field number
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// X coordinate
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y coordinate
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Z coordinate
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// coordinate system identification number - fe node
        /// </summary>
        public int McID { get; set; }

        /// <summary>
        /// Returns or set true if an element should be stored in the long format, otherwise false
        /// </summary>
        public bool LongFormat { get; set; }
        
        public Vertex()
            : base()
        {
            // The X, Y and Z setters convert the float literal 0.0f to double.
            X = Y = Z = 0.0f;
            ID = -1;
            McID = -1;
            LongFormat = false;
        }

        /// <summary>
        /// Initialization of coordinates from <see cref="CI.Geometry3D.IPoint3D"/>.
        /// </summary>
        /// <param name="source">The vertex or point.</param>
        public Vertex(IPoint3D source)
            : base()
        {
            X = source.X;
            Y = source.Y;
            Z = source.Z;
            ID = -1;
            McID = -1;
        }

        public Vertex(double x, double y, double z)
            : base()
        {
            X = x;
            Y = y;
            Z = z;
            McID = -1;
            ID = -1;
        }

        #region IOperations interface

        /// <summary>
        /// Only ID, X and Y are written; Z and McID are never output. The long form uses the
        /// wide-field layout, with a 16-character column for each value after the 8-character
        /// keyword.
        /// </summary>
        public override string ToString()
        {
            if (LongFormat)
            {
                var sx = NastranFormat.DoubleToAnExtendFormatedString(X);
                var sy = NastranFormat.DoubleToAnExtendFormatedString(Y);
                return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}", "POINT*", this.ID, string.Empty, sx, sy, string.Empty);
            }

            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "POINT", this.ID, string.Empty, NastranFormat.DoubleToString(X), NastranFormat.DoubleToString(Y));
        }

        /// <summary>
        /// Determines if coordinates are equal.
        /// </summary>
        /// <param name="x">The X coordinate</param>
        /// <param name="y">The Y coordinate</param>
        /// <param name="z">The Z coordinate</param>
        /// <param name="tolerance">Tolerance for the equality.</param>
        /// <returns>True if points are equal. Otherwise false.</returns>
        public bool Equals(double x, double y, double z, double tolerance = 0.0001)
        {
            return X.IsEqual(x, tolerance) && Y.IsEqual(y, tolerance) && Z.IsEqual(z, tolerance);
        }

        #endregion

    }
}
