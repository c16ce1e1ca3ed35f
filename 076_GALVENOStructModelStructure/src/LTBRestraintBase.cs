using System.Collections.Generic;
using System.Linq;

using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.ProjectData;


namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Info. about user input LTB restraints
    /// </summary>
    public abstract class LTBRestraintBase : ElementBase, ILTBRestraint
    {
        /// <summary>
        ///  Restraint type
        /// </summary>
        protected LTBRestraintType restraintType = LTBRestraintType.NoRestrained;

        /// <summary>
        /// Orientation of restraint
        /// </summary>
        private LTBRestraintOrientation ltbRestraintOrientation = LTBRestraintOrientation.LateralTorsional;

        /// <summary>
        /// Offset is a perpendicular distance from an element's neutral axis along which buckling occur.
        /// </summary>
        private double offset = 0.0;

        public LTBRestraintBase()
        {
        }
        /// <summary>
        /// The copy takes the offset, type and orientation, but not RestraintLength.
        /// </summary>
        public LTBRestraintBase(ILTBRestraint ltbRestraintBase)
        {
            this.offset = ltbRestraintBase.Offset;
            this.restraintType = ltbRestraintBase.RestraintType;
            // This assignment goes through the setter, so a change event is raised when the
            // orientation differs from the default.
            this.RestraintOrientation = ltbRestraintBase.RestraintOrientation;
        }

        public LTBRestraintType RestraintType
        {
            get
            {
                return this.restraintType;
            }
            set
            {
                this.restraintType = value;
            }
        }

        /// <summary>
        /// This is true only for Equallyspaced; every other type reads as false.
        /// </summary>
        public bool IsEquallyspaced => RestraintType == LTBRestraintType.Equallyspaced;

        /// <summary>
        /// Gets and sets orientation of restraint
        /// </summary>
        public LTBRestraintOrientation RestraintOrientation
        {
            get
            {
                return this.ltbRestraintOrientation;
            }
            set
            {
                if (this.ltbRestraintOrientation != value)
                {
                    this.ltbRestraintOrientation = value;
                    this.OnPropertyChanged(nameof(this.RestraintOrientation));
                }
            }
        }

        /// <summary>
        /// Gets and sets offset of restraint's geometry from the element's axis <see cref="GALVENO.StructModel.Structure.ILTBRestraint.Offset" />
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public double Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                if (this.offset != value)
                {
                    this.offset = value;
                    this.OnPropertyChanged(nameof(this.Offset));
                }
            }
        }
        /// <summary>
        /// Gets and sets the restraint length
        /// </summary>
        public double RestraintLength { get; set; }

        /// <summary>
        /// Derived classes extend this list of shown properties, and the line restraint adds
        /// Spacing only for equally spaced restraints.
        /// </summary>
        public virtual List<string> PrepareProperty()
        {
            return new List<string>() { nameof(Id), nameof(RestraintOrientation), nameof(Offset) };
        }

        public virtual bool Rebuild()
        {
            return true;
        }


    }
}
