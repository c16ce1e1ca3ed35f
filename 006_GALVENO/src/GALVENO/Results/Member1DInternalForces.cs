/*
 * Stores six internal-force components and lets callers read them by index.
 */
namespace GALVENO.Results
{
	public class Member1DInternalForces
	{
		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }

        /// <summary>
        /// The index order is N, Vy, Vz, Mx, My, Mz for 0 to 5. Any other index, such as 6 or -1,
        /// returns 0 instead of throwing.
        /// </summary>
        public double Val(int inx)
        {
            switch (inx)
            {
                case 0: return N;
                case 1: return Vy;
                case 2: return Vz;
                case 3: return Mx;
                case 4: return My;
                case 5: return Mz;
                default: return 0;
            }
        }
	}
}
