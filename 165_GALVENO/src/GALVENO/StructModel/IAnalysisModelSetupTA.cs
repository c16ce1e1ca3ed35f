namespace GALVENO.StructModel
{
	/// <summary>
	/// Setup of the thermal analysis model of a cross-section: its mesh and the time steps.
	/// </summary>
	public interface IAnalysisModelSetupTA
	{
		/// <summary>Mesh of the cross-section.</summary>
		MeshType TypeOfMesh { get; }

		double MaxMassiveElementSizeOfCrossSection { get; }

		int MinNumMassiveElementOfCrossSection { get; }

		int MinNumThinElementOfCrossSection { get; }

		double MaxBarElementSizeOfCrossSection { get; }

		int MinNumBarElementOfCrossSection { get; }

		/// <summary>Number of time steps the duration of the thermal load is split into.</summary>
		int NumberOfStep { get; }

		/// <summary>Longest time step.</summary>
		double MaxIntervalTime { get; }
	}
}
