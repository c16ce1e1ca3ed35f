using System;
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using PrideZa.Plugin;

namespace RSTAB8Support
{
    /// <summary>
    /// Orientation of the host's global axes: with the Z axis downward the Y and Z values are
    /// reversed (a half-turn about X), else they are kept.
    /// </summary>
    public class GlobalCoordSysCoeff
    {
        private double coeffY = 1.0;
        private double coeffZ = 1.0;

        /// <summary>
        /// The host's global Z axis points downward: Y and Z are reversed from now on.
        /// </summary>
        public void SetDownwardZ()
        {
            this.coeffY = -1.0;
            this.coeffZ = -1.0;
        }

        public double UpdateValueY(double value)
        {
            return this.coeffY * value;
        }

        public double UpdateValueZ(double value)
        {
            return this.coeffZ * value;
        }

        /// <summary>
        /// Reverses the point's Y and Z as the orientation asks.
        /// </summary>
        public void UpdateValue(IPoint3D point)
        {
            point.Y = this.coeffY * point.Y;
            point.Z = this.coeffZ * point.Z;
        }
    }

    /// <summary>
    /// A node of the host model with the kind of its coordinate system, as read by the import.
    /// </summary>
    public class NodeCsType
    {
    }

    /// <summary>
    /// Id mappings of cross-sections and materials between the host model and the structural
    /// model (empty when made).
    /// </summary>
    public class ConversionTable
    {
        public ConversionDictionaryInt TableCrossSection { get; set; } = new ConversionDictionaryInt();

        public ConversionDictionaryInt TableMaterials { get; set; } = new ConversionDictionaryInt();
    }

    /// <summary>
    /// The items of the host model chosen for import; with All set every item is taken.
    /// </summary>
    public class ImportSelectionItems
    {
        private readonly HashSet<int> memberIndex = new HashSet<int>();

        public bool All { get; set; } = true;

        /// <summary>The numbers of the chosen members.</summary>
        public HashSet<int> MemberIndex
        {
            get { return memberIndex; }
        }

        public void Clear()
        {
            memberIndex.Clear();
        }
    }

    /// <summary>
    /// A member and a position on it.
    /// </summary>
    internal class MemberPosition
    {
        public MemberPosition(IMember1D member, double position)
        {
            Member = member;
            Position = position;
        }

        public IMember1D Member { get; }

        public double Position { get; }
    }
}
