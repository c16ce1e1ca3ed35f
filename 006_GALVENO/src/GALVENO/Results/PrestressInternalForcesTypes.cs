/*
 * Holds prestress options; a new instance starts with ExPrestress true and the TotalResultant
 * type.
 */
namespace GALVENO.Results
{
	public class PrestressInternalForcesTypes
	{
		public PrestressInternalForcesTypes()
		{
			ExPrestress = true;
			this.PrestressTypeOfInternalForces = PrestressTypeOfInternalForces.TotalResultant;
		}

		public bool ExPrestress { get; set; }

		public PrestressTypeOfInternalForces PrestressTypeOfInternalForces { get; set; }
	}
}
