/*
 * Adds a combination type tag to InternalForce. Each constructor fills the force components
 * through the matching base constructor and then sets CombiType.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Analysis;
using System.Diagnostics;

namespace GALVENO.Common
{
    /// <summary>
    /// Reprezentuje vnitřní síly.
    /// </summary>
    [Serializable]
    [Guid("B271AFE6-E91F-407E-B9EB-DA529DAF9B9B")]
    [ComVisible(true)]
    [DebuggerDisplay("Combination={CombiType}, N={N}, My={My}, Mz={Mz}")]
    public class InternalForceExtended : InternalForce
    {
        public CombinationType CombiType { get; set; }

        /// <summary>
        /// The implicit base constructor resets all six components to zero. CombiType keeps the
        /// enum's default value.
        /// </summary>
        public InternalForceExtended()
        {}

        /// <summary>
        /// base(force) copies all six components. A null force copies nothing, so the components
        /// stay zero.
        /// </summary>
        public InternalForceExtended(InternalForce force, CombinationType combiType = CombinationType.NotDefined)
            : base(force)
        {
            CombiType = combiType;
        }

        /// <summary>
        /// Gives zero components through the base Reset and sets only the tag.
        /// </summary>
        public InternalForceExtended(CombinationType combiType)
        {
            CombiType = combiType;
        }

        /// <summary>
        /// The shear and torsion components, and My and Mz, stay at their default of zero.
        /// </summary>
        public InternalForceExtended(CombinationType combiType, double n)
            : base(n)
        {
            CombiType = combiType;
            this.N = n;
        }

        public InternalForceExtended(CombinationType combiType, double n, double my, double mz)
            : base(n, my, mz)
        {
            this.N = n;
            this.My = my;
            this.Mz = mz;
            CombiType = combiType;
        }
    }
}
