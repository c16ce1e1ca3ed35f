/*
 * Represents a grid point as a Point3D with an extra McID and a LongFormat switch, and writes it
 * as a GRID card. Every constructor starts McID at -1 and LongFormat at false, so a new node
 * writes a single short GRID line without McID until those are changed. ToString picks among four
 * layouts from LongFormat and McID, and Equals tests the coordinates against given values.
 */
using System;
using System.Globalization;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace AnalysisModel
{
    [Serializable] public class Node : Point3D, INode, ILongFormatSupport
    {
        public Node() 
        {
            this.McID = -1;
            this.LongFormat = false;
        }

        public Node(Point3D source) 
        {
            this.X = source.X;
            this.Y = source.Y;
            this.Z = source.Z;
            this.Id = source.Id;
            this.McID = -1;
            this.LongFormat = false;
        }

        public Node(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.McID = -1;
            this.LongFormat = false;
        }

        /// <summary>
        /// Any value below 1 means no McID field is written, in either format.
        /// </summary>
        public int McID { get; set; }

        public bool LongFormat { get; set; }

        public INode CreateClone()
        {
            // Clones through the Point3D constructor, then copies McID and LongFormat.
            return new Node((Point3D)this) { McID = this.McID, LongFormat = this.LongFormat };
        }
        public override string ToString()
        {
            // Long format uses 16-character fields, so only two coordinates fit on the first line.
            if (this.LongFormat)
            {
                string x = NastranFormat.DoubleToAnExtendFormatedString(this.X);
                string y = NastranFormat.DoubleToAnExtendFormatedString(this.Y);
                string z = NastranFormat.DoubleToAnExtendFormatedString(this.Z);

                // The 0 after the id fills the coordinate-system field; Z goes on the "*" continuation line.
                var line1 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}", "GRID*", this.Id, 0, x, y, "*");
                string line2;
                // McID below 1, which covers the default -1 and also 0, counts as unset, so the
                // continuation line carries Z only.
                if (this.McID < 1)
                {
                    line2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-16}", "*", z);
                }
                else
                {
                    // Z is followed by McID.
                    line2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}", "*", z, this.McID, string.Empty, string.Empty, string.Empty);
                }
                return line1 + "\n" + line2;
            }
            // Short format is one line of 8-character fields; the coordinates go through
            // DoubleToString, not the DoubleToStringFormated used by the other cards.
            if (this.McID < 1)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}", "GRID", this.Id, 0, NastranFormat.DoubleToString(this.X), NastranFormat.DoubleToString(this.Y), NastranFormat.DoubleToString(this.Z));
            }
            else
            {
                // McID takes the seventh field, right after Z.
                return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}", "GRID", this.Id, 0, NastranFormat.DoubleToString(this.X), NastranFormat.DoubleToString(this.Y), NastranFormat.DoubleToString(this.Z), this.McID);
            }
        }

        /// <summary>
        /// Checks whether each coordinate equals the input coordinate within the tolerance
        /// </summary>
        public bool Equals(double x, double y, double z, double tolerance = 1e-4)
        {
            // Each axis is compared on its own and all three must pass, so this is a per-axis test
            // rather than a test on the distance between points.
            if (GALVENO.Extension.IsEqual(X, x, tolerance) &&
                GALVENO.Extension.IsEqual(Y, y, tolerance) &&
                GALVENO.Extension.IsEqual(Z, z, tolerance))
            {
                return true;
            }

            return false;
        }
    }
}
