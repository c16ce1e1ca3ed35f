/*
 * A crack width table exposed to COM that adds no behaviour of its own. Each constructor forwards
 * straight to SetupTable_W_max_1992_DIN, passing either a value list or earlier five-value
 * settings with a decompression value.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace GALVENO.Services.Setup
{
    [ComVisible(true)]
    public class SetupTable_W_max_1992_1_1_DIN : SetupTable_W_max_1992_DIN
    {
        public SetupTable_W_max_1992_1_1_DIN(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {
        }

        public SetupTable_W_max_1992_1_1_DIN(Setup5Values<double, double, double, double, double> oldValues, double decompression)
            : base(oldValues, decompression)
        {
        }

        /// <summary>
        /// Passes no defaults, unlike the 1992_1_1 variant's (0.0004, 0.025), so the starting
        /// values come from the base class's parameterless constructor.
        /// </summary>
        public SetupTable_W_max_1992_1_1_DIN()
        {

        }
    }
}
