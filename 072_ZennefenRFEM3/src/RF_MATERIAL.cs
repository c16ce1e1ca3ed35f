using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Material
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MATERIAL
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
        public double fE;

        /// <summary>
        /// Shear modulus [N/m²]
        /// </summary>
        public double fG;

        /// <summary>
        /// Poisson's ratio
        /// </summary>
        public float fMu;

        /// <summary>
        /// Specific weight [N/m³]
        /// </summary>
        public float fRho;

        /// <summary>
        /// Thermal expansion coefficient [1/°C]
        /// </summary>
        public float fAlpha;

        /// <summary>
        /// Material safety factor
        /// </summary>
        public float fGammaM;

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
