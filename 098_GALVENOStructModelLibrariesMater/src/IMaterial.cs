using System;
using GALVENO.DataModel;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Material of the library: the physical and thermal constants every material has, its place in
	/// the code's list of materials and how its temperature-dependent properties are given.
	/// </summary>
	[System.Runtime.InteropServices.Guid("55026e84-5688-401e-89a9-60585b6e0c94")]
	public interface IMaterial : IModelItem, IMaterialCom
	{
		/// <summary>
		/// Position of the material in its code's list; set through <see cref="SetOrderInCode"/> when
		/// the defaults of that position should be taken too.
		/// </summary>
		new int OrderInCode { get; set; }

		/// <summary>
		/// True for a material taken over unchanged from the code's list.
		/// </summary>
		bool IsDefaultMaterial { get; set; }

		/// <summary>
		/// Sets the position in the code's list and takes the code's values for that position.
		/// </summary>
		void SetOrderInCode(int orderInCode);

		ThermalExpansionState StateOfThermalExpansion { get; set; }

		ThermalConductivityState StateOfThermalConductivity { get; set; }

		ThermalSpecificHeatState StateOfThermalSpecificHeat { get; set; }

		ThermalStressStrainState StateOfThermalStressStrain { get; set; }

		ThermalStrainState StateOfThermalStrain { get; set; }
	}

	/// <summary>
	/// Concrete material.
	/// </summary>
	public interface IMatConcrete : IMaterial
	{
		/// <summary>
		/// Compressive strength the code works with (fck, f'c ...).
		/// </summary>
		double Fc { get; }

		/// <summary>
		/// Earliest age at which the code gives the concrete its strength (NaN: no such age).
		/// </summary>
		double GetMinTimeFromConcreteStrength(bool highStrength);

		IPolygon2D GetThermalConductivityCurvature(bool upperLimit);

		IPolygon2D GetThermalSpecificHeatCurvature(double humidity);

		IPolygon2D GetThermalConductivityCurvature();

		IPolygon2D GetThermalSpecificHeatCurvature();

		IPolygon2D GetThermalExpansionCurvature();

		IPolygon2D GetThermalStrainCurvature();
	}

	/// <summary>
	/// Structural steel.
	/// </summary>
	public partial interface IMatSteel : IMaterial
	{
		/// <summary>
		/// Yield strength.
		/// </summary>
		double fy { get; set; }

		/// <summary>
		/// Ultimate strength.
		/// </summary>
		double fu { get; set; }

		/// <summary>
		/// Yield strength of a plate of the given thickness.
		/// </summary>
		double GetFy(double thickness);

		/// <summary>
		/// Ultimate strength of a plate of the given thickness.
		/// </summary>
		double GetFu(double thickness);

		MaterialStressStrainCurve StressStrainCurve { get; set; }

		IPolygon2D GetThermalConductivityCurvature();

		IPolygon2D GetThermalSpecificHeatCurvature();

		IPolygon2D GetThermalExpansionCurvature();

		IPolygon2D GetThermalStrainCurvature();
	}

	/// <summary>
	/// Reinforcement (bars).
	/// </summary>
	public interface IMatReinforcement : IMaterial
	{
		/// <summary>
		/// Surface of the bars.
		/// </summary>
		ReinfBarSurface BarSurface { get; set; }

		IPolygon2D GetThermalConductivityCurvature();

		IPolygon2D GetThermalSpecificHeatCurvature();

		IPolygon2D GetThermalExpansionCurvature();

		IPolygon2D GetThermalStrainCurvature();
	}

	/// <summary>
	/// Prestressing steel (tendons, strands, wires, bars).
	/// </summary>
	public interface IMatPrestressSteel : IMaterial
	{
		/// <summary>
		/// Diameter of one strand, wire or bar.
		/// </summary>
		double Diameter { get; set; }

		/// <summary>
		/// Area of one strand, wire or bar.
		/// </summary>
		double Area { get; set; }

		/// <summary>
		/// Relaxation table chosen for the material.
		/// </summary>
		IRelaxationTable RelaxationTable { get; }

		/// <summary>
		/// Strength the relaxation ratios refer to.
		/// </summary>
		double RelaxationComparativeStrength();

		/// <summary>
		/// Diameter of a bar of the same bond as the strand or wire.
		/// </summary>
		double EquivalentDiameter();
	}

	/// <summary>
	/// Timber.
	/// </summary>
	public interface IMatTimber : IMaterial
	{
	}

	/// <summary>
	/// Welding (filler) material.
	/// </summary>
	public interface IWeldingMaterial : IMaterial
	{
		/// <summary>
		/// Ultimate strength of the weld metal.
		/// </summary>
		double fu { get; set; }
	}

	/// <summary>
	/// Bolt grade.
	/// </summary>
	public interface IMatBoltGrade : IMaterial
	{
		CountryCode Code { get; set; }

		/// <summary>
		/// Ultimate strength of the bolt.
		/// </summary>
		double fub { get; set; }

		/// <summary>
		/// Yield strength of the bolt.
		/// </summary>
		double fyb { get; set; }

		/// <summary>
		/// Elongation of the bolt's material at fracture.
		/// </summary>
		double Elongation { get; set; }

		// MPRL
		Guid MprlElementID { get; set; }

		Guid MprlTableID { get; set; }
	}

	/// <summary>
	/// Welding material of the Russian code.
	/// </summary>
	public interface IWeldingMaterialRUS : IWeldingMaterial
	{
		/// <summary>
		/// True when the welds are made in the flat (gravity) position.
		/// </summary>
		bool FlatPosition { get; set; }
	}
}
