namespace GALVENO.ApplicationSettings.Code
{
	using SyneLin.OpenModel;
	using System;
	using GALVENO.Units;

	/// <summary>
	/// Code settings: the code-check options.
	/// </summary>
	public interface ICodeSettings : GALVENO.ApplicationSettings.ISettings
	{
		bool StopsAtLimitStrain { get; set; }

		bool IsGeomNonlinearity { get; set; }

		bool Detailing { get; set; }

		ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

		bool LocalDeformationCheck { get; set; }

		double FrictionCoeffSlipRes { get; set; }

		bool BaseMetalCapacity { get; set; }

		double FrictionCoeffCrtBlock { get; set; }
	}
}
