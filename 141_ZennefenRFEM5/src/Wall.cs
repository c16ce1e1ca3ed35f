using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sequential layout fixes this field order against the native record.
    /// </summary>
    [Guid("9AF69D28-D3F8-4AF2-B05D-4EB66D59E6A7")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Wall
    {
        public double Width;                        // Length of wall in X direction
        public double Height;                       // Length of wall in Z direction
        public int MaterialNo;                     // Material
        public SupportConditionsType HeadConditions;  // Head
        public SupportConditionsType BaseConditions; // Base conditions
        /// <summary>
        /// The value is given in kN/m/m.
        /// </summary>
        public double BaseElastic;                  // Base elastic [kN/m/m]
        /// <summary>
        /// VariantBool is needed for the COM boolean representation.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ActivateShearStiffness;         // Active shear stiffness
    }
}
