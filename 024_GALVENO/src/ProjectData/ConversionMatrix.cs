/*
 * Holds six per-component coefficients for the internal forces Nx, Vy, Vz, Mx, My and Mz, together
 * with the convention they were set for, and fills them from fixed presets. A new instance starts
 * on the Idea preset with every coefficient 1.0. SetConvention and the static factories switch
 * presets by calling one of three private setters, and each of those overwrites all seven fields.
 * The coefficient properties and the convention property are independent plain accessors, so
 * writing one of them leaves the others untouched.
 */
using GALVENO.DataModel;
using System;

namespace GALVENO.ProjectData
{
    public class ConversionMatrix : PersistentBase, IInternalForceTranform
    {
        public ConversionMatrix()
        {
            SetIdeaDefault(this);
        }

        #region IInternalForceTranform Members

        /// <summary>
        /// Setting this only records the tag and leaves the coefficients as they are; use
        /// SetConvention to load the coefficients that match a convention.
        /// </summary>
        public IntForceConvention ConventionOnIntForces
        {
            get
            {
                return this.convention;
            }
            set
            {
                this.convention = value;
            }
        }

        /// <summary>
        /// Each coefficient setter writes only its own field and does not touch
        /// ConventionOnIntForces, so values edited by hand can stop matching the recorded
        /// convention.
        /// </summary>
        public double Nx
        {
            get
            {
                return this.coefNx;
            }
            set
            {
                this.coefNx = value;
            }
        }

        public double Vy
        {
            get
            {
                return this.coefVy;
            }
            set
            {
                this.coefVy = value;
            }
        }

        public double Vz
        {
            get
            {
                return this.coefVz;
            }
            set
            {
                this.coefVz = value;
            }
        }

        public double Mx
        {
            get
            {
                return this.coefMx;
            }
            set
            {
                this.coefMx = value;
            }
        }

        public double My
        {
            get
            {
                return this.coefMy;
            }
            set
            {
                this.coefMy = value;
            }
        }

        public double Mz
        {
            get
            {
                return this.coefMz;
            }
            set
            {
                this.coefMz = value;
            }
        }

        /// <summary>
        /// Dispatches to the preset for the given convention; any value other than the three listed
        /// throws NotImplementedException before any field is changed, leaving the previous state
        /// intact.
        /// </summary>
        public void SetConvention(IntForceConvention convention)
        {
            switch (convention)
            {
                case IntForceConvention.Idea:
                    SetIdeaDefault(this);
                    break;
                case IntForceConvention.RFEMAxisZup:
                    SetTransformRFZup(this);
                    break;
                case IntForceConvention.RFEMAxisZdown:
                    SetTransformRFZdown(this);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gives the same state as CreateTransformation(IntForceConvention.Idea), because the
        /// constructor already applies the Idea preset.
        /// </summary>
        public static IInternalForceTranform CreateDefaultTransformation()
        {
            return new ConversionMatrix();
        }

        public static IInternalForceTranform CreateTransformation(IntForceConvention convention)
        {
            ConversionMatrix transformation = new ConversionMatrix();
            transformation.SetConvention(convention);
            return transformation;
        }

        internal static IInternalForceTranform CreateTransformRFZup()
        {
            ConversionMatrix transformation = new ConversionMatrix();
            SetTransformRFZup(transformation);
            return transformation;
        }

        internal static IInternalForceTranform CreateTransformRFZdown()
        {
            ConversionMatrix transformation = new ConversionMatrix();
            SetTransformRFZdown(transformation);
            return transformation;
        }

        #endregion


        #region Private members
        private static void SetIdeaDefault(ConversionMatrix val)
        {
            val.coefNx = 1.0;
            val.coefVy = 1.0;
            val.coefVz = 1.0;
            val.coefMx = 1.0;
            val.coefMy = 1.0;
            val.coefMz = 1.0;
            val.convention = IntForceConvention.Idea;
        }

        /// <summary>
        /// Identical to the Idea preset except that Mz is -1.0, so only that one component has a
        /// negative coefficient.
        /// </summary>
        private static void SetTransformRFZup(ConversionMatrix val)
        {
            val.coefNx = 1.0;
            val.coefVy = 1.0;
            val.coefVz = 1.0;
            val.coefMx = 1.0;
            val.coefMy = 1.0;
            val.coefMz = -1.0;
            val.convention = IntForceConvention.RFEMAxisZup;
        }

        /// <summary>
        /// Relative to the Idea preset, three coefficients become negative: Vy, Vz and My are -1.0,
        /// while Nx, Mx and Mz stay 1.0. This also differs from the Z-up preset, where only Mz is
        /// negative.
        /// </summary>
        private static void SetTransformRFZdown(ConversionMatrix val)
        {
            val.coefNx = 1.0;
            val.coefVy = -1.0;
            val.coefVz = -1.0;
            val.coefMx = 1.0;
            val.coefMy = -1.0;
            val.coefMz = 1.0;
            val.convention = IntForceConvention.RFEMAxisZdown;
        }
        #endregion
        private IntForceConvention convention;

        private double coefNx, coefVy, coefVz, coefMx, coefMy, coefMz;
    }
}
