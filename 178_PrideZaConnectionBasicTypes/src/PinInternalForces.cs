using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	public class PinInternalForces
	{
		public PinInternalForces()
		{
			// Starts empty. Each jagged array has one row per section and six columns in the order
			// Nx, Vy, Vz, Mx, My, Mz.
			AllPinsAllElementsAllSectionsForcesForDiagram = new Dictionary<int, IDictionary<int, float[][]>>();
		}

		/// <summary>
		/// Gets or sets complete recapitulation of internal forces in all pins, all elements and all sections for diagrams 'representation.
		/// Key1: Pin Id,
		/// Key2: Element Id,
		/// First dimension of Value: Number of sections (Matrix row number),
		/// Second dimension of Value: Internal force properties ('Nx', 'Vy', 'Vz', 'Mx', 'My', 'Mz') (Matrix column number).
		/// </summary>
		public IDictionary<int, IDictionary<int, float[][]>> AllPinsAllElementsAllSectionsForcesForDiagram { get; set; }
	}
}
