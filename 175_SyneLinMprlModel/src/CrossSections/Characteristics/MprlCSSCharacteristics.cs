/*
 * Holds a cross-section's stored properties (area, shear areas, moments of inertia, section
 * moduli, torsion and plastic moduli) and works out radii of gyration, principal moments and the
 * principal axis angle from them on each read. Only members marked DataMember belong to the data
 * contract, so the derived values are not serialized and always follow the current A, Iy, Iz and
 * Iyz. GetShallowCopy lets the cross-section classes give a copied section its own set of these
 * numbers.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace SyneLin.MprlModel.CrossSections.Characteristics
{
    /// <summary>
    /// Object containing section characteristics.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class MprlCssCharacteristics : IMprlCssCharacteristics
    {
        private CharacteristicsLevel level;

        /// <inheritdoc/>
        [DataMember]
        public CharacteristicsLevel Level { get => level; set => level = value; }

        /// <inheritdoc/>
        [DataMember]
        public double A { get; set; }

        #region Shear areas
        /// <inheritdoc/>
        [DataMember]
        public double Av1 { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Av2 { get; set; }

        #endregion

        #region Moments of inertia
        /// <inheritdoc/>
        [DataMember]
        public double Iy { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Iz { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Iyz { get; set; }

        /// <inheritdoc/>
        public double ry
        {
            // Radius of gyration about y as sqrt(Iy / A); with A = 0 the division gives infinity
            // or NaN rather than throwing, and a negative ratio gives NaN.
            get { return Math.Sqrt(this.Iy / A); }
        }

        /// <inheritdoc/>
        [IgnoreDataMember]
        public double rz
        {
            get { return Math.Sqrt(this.Iz / A); }
        }

        /// <inheritdoc/>
        public double r1
        {
            // Built on the principal moment I1 below, so r1 and r2 change whenever Iy, Iz or Iyz
            // change.
            get { return Math.Sqrt(this.I1 / A); }
        }

        /// <inheritdoc/>
        [IgnoreDataMember]
        public double r2
        {
            get { return Math.Sqrt(this.I2 / A); }
        }
        #endregion

        #region Section moduli
        /// <inheritdoc/>
        [DataMember]
        public double Wel1 { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Wel2 { get; set; }

        #endregion        

        /// <inheritdoc/>
        public double I1
        {
            get
            {
                var diff = Iy - Iz;
                // Major principal moment: the mean of Iy and Iz plus half the root of (Iy − Iz)² +
                // 4·Iyz². Example: Iy = 5, Iz = 3, Iyz = 1 gives diff = 2, root = √8 ≈ 2.83, I1 ≈
                // 4 + 1.41 = 5.41.
                return ((Iy + Iz) / 2 + 0.5 * Math.Sqrt(diff * diff + 4 * Iyz * Iyz));
            }
        }

        /// <inheritdoc/>
        public double I2
        {
            get
            {
                var diff = Iy - Iz;
                // Minor principal moment, with the same half-root subtracted, so I1 + I2 = Iy +
                // Iz; for Iy = 5, Iz = 3, Iyz = 1 this gives I2 ≈ 2.59.
                return ((Iy + Iz) / 2 - 0.5 * Math.Sqrt(diff * diff + 4 * Iyz * Iyz));
            }
        }

        /// <inheritdoc/>
        public double Alpha
        {
            get
            {
                // With no product moment and equal magnitudes of Iy and Iz, every axis is
                // principal, so within a 1e-9 tolerance the angle is fixed at 0 instead of letting
                // rounding noise pick one.
                if (Math.Abs(this.Iyz) < 1e-9 && Math.Abs(Math.Abs(this.Iy) - Math.Abs(this.Iz)) < 1e-9)
                    return  0;
                // Half of atan2(−2·Iyz, Iy − Iz), in radians between −π/2 and π/2; e.g. Iy = 5, Iz
                // = 3, Iyz = 1 gives atan2(−2, 2) / 2 = −π/8 ≈ −0.39.
                return Math.Atan2(-2 * Iyz, (Iy - Iz)) * 0.5;
            }
        }

        #region Torsional parameters
        /// <inheritdoc/>
        [DataMember]
        public double It { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Iw { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double y0 { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double z0 { get; set; }
        #endregion

        #region Plastic section moduli
        /// <inheritdoc/>
        [DataMember]
        public double Wpl1 { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public double Wpl2 { get; set; }
        #endregion

        /// <inheritdoc/>
        public object GetShallowCopy()
        {
            // Memberwise copy of the stored values; the derived properties need no copying because
            // they are recomputed on each read.
            return MemberwiseClone();
        }
    }
}
