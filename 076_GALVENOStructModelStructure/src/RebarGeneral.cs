using GALVENO.BasicTypes;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// This class represents one rebar. The rebar geometric center
    /// </summary>
    public class RebarGeneral : RebarBase, IRebarGeneral
    {
        public RebarGeneral() {}



        #region properties

        /// <summary>
        /// Gets or sets unit direction of n-axis.
        /// </summary>
        ///<value>
        /// Represent unit direction of n-axis.
        /// </value>
        public Vector3D Normal
        {
            get { return this.normal; }
            // Every assignment marks the bar modified, even when the same vector is set again.
            set { this.normal = value; this.Modify();}
        }

        /// <summary>
        /// Gets or sets rebar general geometry type.
        /// </summary>
        public RebarGeneralType RebarType
        {
            get { return this.rebarType; }
            set
            {
                if (this.rebarType != value)
                {
                    this.rebarType = value;
                    this.Modify();
                }
            }
        }
        #endregion

        /// <summary>
        /// Clone all properties from RebarBase by reference.
        /// </summary>
        /// <param name="source">source object.</param>
        /// <param name="destination">destination object.</param>
        public static void DeepClonePropertiesByReference(IRebarGeneral source, IRebarGeneral destination)
        {
            RebarBase.DeepClonePropertiesByReference(source, destination);
            // A new Vector3D is made so the two bars do not share one normal.
            destination.Normal = new Vector3D(source.Normal);
            destination.RebarType = source.RebarType;
        }

        /// <summary>
        /// Create rebar from another IRebarGeneral.
        /// </summary>
        /// <param name="source"></param>
        public override void FromRebarGeneralByReference(IRebarGeneral source)
        {
            base.FromRebarGeneralByReference(source);
            // The normal is copied as a new vector, the type by value.
            this.Normal = new Vector3D(source.Normal);
            this.RebarType = source.RebarType;
        }


        private Vector3D normal;
        private RebarGeneralType rebarType;
    }
}
