using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Membrane parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MEMBRANE
    {
        /// <summary>
        /// Rigidity N11-ε11 [N/m]
        /// </summary>
        public float fD11;

        /// <summary>
        /// Rigidity N22-ε22 [N/m]
        /// </summary>
        public float fD22;

        /// <summary>
        /// Rigidity N12-ε12 [N/m]
        /// </summary>
        public float fD12;

        /// <summary>
        /// Rigidity n33-ε33<Shear strain force> [N/m]
        /// </summary>
        public float fD33;
    }
}
