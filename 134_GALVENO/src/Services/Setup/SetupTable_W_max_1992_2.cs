using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace GALVENO.Services.Setup
{
	[ComVisible(true)]
    public class SetupTable_W_max_1992_2 : SetupTable_W_max_1992
    {
        /// <summary>
        /// These defaults differ from the general table: 0.0003 and 0.1 here, against 0.0004 and
        /// 0.025 there.
        /// </summary>
        public SetupTable_W_max_1992_2() : base(0.0003, 0.1)
        { }


        public SetupTable_W_max_1992_2(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {

        }

        /// <summary>
        /// Older five-value data and the decompression value go to the base as given.
        /// </summary>
        public SetupTable_W_max_1992_2(Setup5Values<double, double, double, double, double> oldValues, Double decompression)
        : base(oldValues, decompression)
        {
        }

        /// <summary>
        /// A new table with the default values of the code (each setup gets its own table).
        /// </summary>
        public static SetupTable_W_max_1992_2 Default()
        {
            return new SetupTable_W_max_1992_2();
        }
    }
}
