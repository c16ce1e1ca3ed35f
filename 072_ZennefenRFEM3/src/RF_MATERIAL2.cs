using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_MATERIAL_MODEL
    /// </summary>
    public enum RF_MATERIAL_MODEL 
    {
        /// <summary>
        /// Zero means no model was identified; the other values tell which of the stiffness fields
        /// in RF_MATERIAL2 are relevant.
        /// </summary>
        MODEL_UNKNOWN               = 0,
        MODEL_ISOTROPIC             = 1,
        /// <summary>
        /// Only the orthotropic model gives rE90 and rG90 a distinct meaning; for an isotropic
        /// material they would equal rE and rG.
        /// </summary>
        MODEL_ORTHOTROPIC           = 2,
        /// <summary>
        /// Stress-strain diagram and plastic models hold more data than this structure carries, so
        /// only the elastic values are exchanged here.
        /// </summary>
        MODEL_STRESS_STRAIN_DIAGRAM = 3,
        MODEL_PLASTIC               = 4,
    }

    /// <summary>
    /// Material including material model
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MATERIAL2
    {
        /// <summary>
        /// Material index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Material description
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strDescription;

        /// <summary>
        /// Material name text ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strNameTextID;

        /// <summary>
        /// true if user-defined material, false if a standard material
        /// </summary>
        public short bUserDefined;

        /// <summary>
        /// Modulus of elasticity [N/m²]
        /// </summary>
        public double rE;

        /// <summary>
        /// Modulus of elasticity in direction perpendicular to the default one [N/m²]
        /// </summary>
        public double rE90;

        /// <summary>
        /// Shear modulus [N/m²]
        /// </summary>
        public double rG;

        /// <summary>
        /// Shear modulus in direction perpendicular to the default one [N/m²]
        /// </summary>
        public double rG90;

        /// <summary>
        /// Poisson's ratio
        /// </summary>
        public double rMu;

        /// <summary>
        /// Specific weight [N/m³]
        /// </summary>
        public double rRho;

        /// <summary>
        /// Thermal expansion coefficient [1/°C]
        /// </summary>
        public double rAlpha;

        /// <summary>
        /// Material safety factor
        /// </summary>
        public double rGammaM;

        /// <summary>
        /// Material model type
        /// </summary>
        public RF_MATERIAL_MODEL model;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strComment;

        /// <summary>
        /// Objects ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
    }
}
