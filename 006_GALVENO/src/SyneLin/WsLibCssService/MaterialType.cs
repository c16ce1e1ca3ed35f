namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// Kind of a material of the material library. Names set equal to another are other names
	/// callers use for the same kind.
	/// </summary>
	public enum MaterialType
	{
		Nothing = 0,
		None = Nothing,
		Steel = 1,
		Concrete = 2,
		Timber = 3,
		Prestress = 4,
		PreStress = Prestress,
		Reinforcement = 5,
		BoltGrade = 6,
		Bolt = BoltGrade,
		WeldingMaterial = 7,
		Weld = WeldingMaterial,
		Welding = WeldingMaterial,
		WeldMaterial = WeldingMaterial,
		HeadedStudGrade = 8,
		HeadedStud = HeadedStudGrade,
using System;

	/// Kind of a material (<c>GALVENO.StructModel.Libraries.Material.MaterialExtensions.GetMaterialType</c>);
	/// the values are flags, so a filter of several kinds is one value.
	[Flags]
		Timber = 4,
		Prestress = 8,
		HeadedStudGrade = 16,
		Reinforcement = 32,
		BoltGrade = 64,
		WeldingMaterial = 128,
		All = Steel | Concrete | Timber | Prestress | HeadedStudGrade | Reinforcement | BoltGrade | WeldingMaterial,

		// other callers' names
		HeadedStud = HeadedStudGrade
	}
}
