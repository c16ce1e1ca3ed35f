namespace GALVENO.StructModel
{
	/// <summary>
	/// Setup of the nonlinear analysis model: load steps, the solution method, the 1D mesh of the
	/// members and the mesh of their cross-sections, creep (ages in days) and temperatures.
	/// </summary>
	public interface IAnalysisModelSetupNLA
	{
		/// <summary>Number of load increments.</summary>
		int NumIncrement { get; }

		/// <summary>Largest number of bisections of a load step.</summary>
		int MaxNumLoadStepBisection { get; }

		bool ArcLengthMethod { get; }

		bool CheckShape { get; }

		bool GeometricalNonlinearity { get; }

		/// <summary>Whether the temperatures of a thermal analysis are included.</summary>
		bool IncludingTA { get; }

		/// <summary>Time of the thermal analysis whose temperatures are taken.</summary>
		double Time { get; }

		/// <summary>Whether creep is taken into account.</summary>
		bool CreepInfuence { get; }

		/// <summary>Coefficient of the creep-affected material diagrams.</summary>
		double CreepBeta { get; }

		/// <summary>Age of the concrete for creep, in days.</summary>
		double CreepT { get; }

		/// <summary>Age of the concrete at loading, in days.</summary>
		double CreepT0 { get; }

		double MaxElementSize1D { get; }

		int MinNumElements1D { get; }

		/// <summary>Mesh of the cross-sections.</summary>
		MeshType TypeOfMesh { get; set; }

		double MaxMassiveElementSizeOfCrossSection { get; }

		int MinNumMassiveElementOfCrossSection { get; }

		int MinNumThinElementOfCrossSection { get; }
	}
}
