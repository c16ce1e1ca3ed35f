using System;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Single rebar
    /// </summary>
    public class RebarSingle : RebarBase, IRebarSingle
    {
        private Vector3D translation;

        private double rotationXrad;

        private SingleBarOrigin origin;

        /// <summary>
        /// Ctor
        /// </summary>
        public RebarSingle()
            : base()
        {
            translation = new Vector3D(0, 0, 0);
            rotationXrad = 0;
            origin = SingleBarOrigin.Empty();
        }

        /// <summary>
        /// Rebar translation
        /// </summary>
        public Vector3D Translation
        {
            get { return translation; }
            // Modify is called on every assignment, even when the value is the same.
            set
            {
                translation = value;
                Modify();
            }
        }

        /// <summary>
        /// Rebar rotation at X axis
        /// </summary>
        public double RotationXrad
        {
            get { return rotationXrad; }
            set
            {
                if (rotationXrad != value)
                {
                    rotationXrad = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Rebar origine info
        /// </summary>
        public SingleBarOrigin Origin { get => origin; set => origin = value; }

        /// <summary>
        /// Copies properties from one single rebar to another
        /// </summary>
        /// <remarks>Same instances copied</remarks>
        /// <param name="source">Rebar from which the properties will be copied</param>
        /// <param name="destination">Rebar to which the properties will be copied</param>
        public static void DeepClonePropertiesByReference(IRebarSingle source, IRebarSingle destination)
        {
            RebarBase.DeepClonePropertiesByReference(source, destination);
            destination.Translation = source.Translation;
            destination.RotationXrad = source.RotationXrad;
        }

        /// <summary>
        /// A bar taken from a general rebar starts with no transform and is named "RS" followed by
        /// its Id.
        /// </summary>
        public override void FromRebarGeneralByReference(IRebarGeneral source)
        {
            base.FromRebarGeneralByReference(source);
            Name = $"RS{Id}";
            translation = new Vector3D(0, 0, 0);
            rotationXrad = 0;
        }
    }
}
