/*
 * A crack width table exposed to COM that derives from the same DIN base as the DIN variant. Like
 * that variant, it only forwards its three constructors and overrides nothing, so both behave
 * alike.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace GALVENO.Services.Setup
{
    [ComVisible(true)]
	public class SetupTable_W_max_1992_1_1_OENORM : SetupTable_W_max_1992_DIN
    {
        public SetupTable_W_max_1992_1_1_OENORM(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {

        }

        public SetupTable_W_max_1992_1_1_OENORM(Setup5Values<double, double, double, double, double> oldValues, double decompression)
        :base(oldValues, decompression)
        {
        }

        /// <summary>
        /// Takes its starting values from the base class's parameterless constructor.
        /// </summary>
        public SetupTable_W_max_1992_1_1_OENORM()
        {

        }
    }
}
