/*
 * Holds a position and six double values, plus six true/false flags packed into the low six bits
 * of one byte. The constructor reads at most the first six flags. The Values and Replace getters
 * each build a new array in the same order: N, Vy, Vz, Mx, My, Mz. So index i of one array matches
 * index i of the other.
 */
using System.Xml.Serialization;
using SyneLin.BriviDex;
using System.Reflection;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
    [Obfuscation(Feature = "renaming")]
    [BriviDexIgnoreClass]
    internal struct UserDefinedInternalForcesItemLoadValuesCache
    {
        private double pos;
        private double n;
        private double vy;
        private double vz;
        private double mx;
        private double my;
        private double mz;
        /// <summary>
        /// Bit i holds flag i, and bits 6 and 7 always stay zero.
        /// </summary>
        private byte replace;

        internal UserDefinedInternalForcesItemLoadValuesCache(double pos,
                                                            double n,
                              double vy,
                              double vz,
                              double mx,
                              double my,
                              double mz,
                                                            bool[] replace)
        {
            this.pos = pos;
            this.n = n;
            this.vy = vy;
            this.vz = vz;
            this.mx = mx;
            this.my = my;
            this.mz = mz;
            // A struct constructor must assign every field, and the loop ORs bits into this one,
            // so it starts at zero.
            this.replace = 0;
            // A shorter array leaves the missing flags false, entries past the sixth are ignored,
            // and a null array throws. For example, {true, false, true} gives binary 101, which is
            // 5.
            for ( int i = 0; i < 6 && i < replace.Length; i++ )
            {
                this.replace |= (byte)(replace[ i ] ? 1 << i : 0);
            }
        }

        public double Position
        {
            get { return pos; }
        }

        public double N
        {
            get { return n; }
        }

        public double Vy
        {
            get { return vy; }
        }

        public double Vz
        {
            get { return vz; }
        }

        public double Mx
        {
            get { return mx; }
        }

        public double My
        {
            get { return my; }
        }

        public double Mz
        {
            get { return mz; }
        }

        public double[] Values
        {
            // A new array is built on each call, so changing it never alters the stored values.
            get { return new[] { n, vy, vz, mx, my, mz }; }
        }

        public bool[] Replace
        {
            // The masks 0x01 through 0x20 test bits 0 to 5, in the same order as Values.
            get { return new[] { ( replace & 0x01 ) != 0, ( replace & 0x02 ) != 0, ( replace & 0x04 ) != 0, ( replace & 0x08 ) != 0, ( replace & 0x10 ) != 0, ( replace & 0x20 ) != 0 }; }
        }
    }
}
