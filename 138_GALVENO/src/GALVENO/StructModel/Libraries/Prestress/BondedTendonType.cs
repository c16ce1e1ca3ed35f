/*
 * Holds the settings of a bonded prestressing tendon type: its prestress steel material, strand
 * count, break force, minimum bend radii, and lists of ducts, anchors, couplers and jacks. Each
 * property is a plain get/set over a private field with no checks, so values are kept exactly as
 * given and no property is derived from another.
 */
namespace GALVENO.StructModel.Libraries.Prestress
{
    public class BondedTendonType : IBondedTendonType
    {
        #region Fields

        private Material.IMatPrestressSteel _material;
        private long _numberOfStrand;
        /// <summary>
        /// The duct, anchor, coupler and jack lists start null because the constructor creates
        /// none, so callers must assign them before enumerating or adding.
        /// </summary>
        private System.Collections.Generic.IList<ITendonDuct> _ducts;
        private System.Collections.Generic.IList<ITendonAnchor> _anchors;
        private System.Collections.Generic.IList<ITendonCoupler> _couplers;
        private System.Collections.Generic.IList<IPrestressingJack> _jacks;
        private double _breakForce;
        // Min bán kính trong phương thẳng đứng
        private double _minRadiusInElevation;
        // Min bán kính trong phương ngang
        private double _minRadiusInPlain;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: null material and lists, and zero strands, break
        /// force and radii.
        /// </summary>
        public BondedTendonType()
        {
        }

        #endregion Constructors

        #region Properties

        public Material.IMatPrestressSteel Material
        {
            get
            {
                return _material;
            }
            set
            {
                _material = value;
            }
        }

        /// <summary>
        /// Stored as given; zero or negative counts are accepted, and nothing here ties the count
        /// to BreakForce.
        /// </summary>
        public long NumberOfStrand
        {
            get
            {
                return _numberOfStrand;
            }
            set
            {
                _numberOfStrand = value;
            }
        }

        public double Area
        {
            get
            {
                return 0;
            }
        }

        public System.Collections.Generic.IList<ITendonDuct> Ducts
        {
            get
            {
                return _ducts;
            }
            // Keeps the caller's list reference rather than a copy, so later changes to that list
            // show up here; the other list setters work the same way.
            set
            {
                _ducts = value;
            }
        }

        public System.Collections.Generic.IList<ITendonAnchor> Anchors
        {
            get
            {
                return _anchors;
            }
            set
            {
                _anchors = value;
            }
        }

        public System.Collections.Generic.IList<ITendonCoupler> Couplers
        {
            get
            {
                return _couplers;
            }
            set
            {
                _couplers = value;
            }
        }

        public System.Collections.Generic.IList<IPrestressingJack> Jacks
        {
            get
            {
                return _jacks;
            }
            set
            {
                _jacks = value;
            }
        }

        public double BreakForce
        {
            get
            {
                return _breakForce;
            }
            // Set on its own and not computed from Material or NumberOfStrand.
            set
            {
                _breakForce = value;
            }
        }

        public double MinRadiusInElevation
        {
            get
            {
                return _minRadiusInElevation;
            }
            set
            {
                _minRadiusInElevation = value;
            }
        }

        public double MinRadiusInPlain
        {
            get
            {
                return _minRadiusInPlain;
            }
            set
            {
                _minRadiusInPlain = value;
            }
        }
        #endregion Properties
    }
}
