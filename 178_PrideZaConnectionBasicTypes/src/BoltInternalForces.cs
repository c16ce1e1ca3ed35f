using GALVENO.Analysis;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The type name ties each IInternalForce in the list to a shear plane of one bolt.
	/// </summary>
	public class BoltInternalForcesShearPlanes : List<IInternalForce>
	{
	}

	public class BoltInternalForces
	{
		public BoltInternalForces()
		{
			// Starts empty, so callers can add entries by bolt Id without a null check.
			BoltsForces = new Dictionary<int, BoltInternalForcesShearPlanes>();
		}

		/// <summary>
		/// Gets or sets internal forces for bolts in parts.
		/// Key: Bolt Id.
		/// Value: Internal forces.
		/// </summary>
		public IDictionary<int, BoltInternalForcesShearPlanes> BoltsForces { get; set; }
	}
}
