using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace GALVENO.Services.Setup
{
	[ComVisible(true)]
    public class SetupTable_W_max_1992_1_1 : SetupTable_W_max_1992
    {
        /// <summary>
        /// Only the first value can be chosen here. The second base argument stays fixed at 0.025,
        /// the same as in the default constructor.
        /// </summary>
        public SetupTable_W_max_1992_1_1(Double x0_XC1_PCU) : base(x0_XC1_PCU, 0.025) { }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetupTable_W_max_1992_1_1() : base(0.0004, 0.025) { }


        public SetupTable_W_max_1992_1_1(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {

        }

        /// <summary>
        /// Takes values saved in the older five-value format plus a separate decompression value,
        /// and passes both to the base unchanged.
        /// </summary>
        public SetupTable_W_max_1992_1_1(Setup5Values<double, double, double, double, double> oldValues, Double decompression)
        : base(oldValues, decompression)
        {
        }


        /// <summary>
        /// A new table with the default values of the code (each setup gets its own table).
        /// </summary>
        public static SetupTable_W_max_1992_1_1 Default()
        {
            return new SetupTable_W_max_1992_1_1();
        }
    }
}
