using System;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// Kind of a material (<c>GALVENO.StructModel.Libraries.Material.MaterialExtensions.GetMaterialType</c>);
	/// the values are flags, so a filter of several kinds is one value.
	/// </summary>
	[Flags]
	public enum MaterialType
	{
		Nothing = 0,
		Steel = 1,
		Concrete = 2,
		Timber = 4,
		Prestress = 8,
		HeadedStudGrade = 16,
		Reinforcement = 32,
		BoltGrade = 64,
		WeldingMaterial = 128,
		All = Steel | Concrete | Timber | Prestress | HeadedStudGrade | Reinforcement | BoltGrade | WeldingMaterial,

		/// <summary>
		/// No material kind: the application store's view profile while no project is open.
		/// </summary>
		Measure = 256,

		// other callers' names
		None = Nothing,
		PreStress = Prestress,
		Bolt = BoltGrade,
		Weld = WeldingMaterial,
		Welding = WeldingMaterial,
		WeldMaterial = WeldingMaterial,
		HeadedStud = HeadedStudGrade,
		steel = Steel,
		concrete = Concrete,
		kSteel = Steel,
		kConcrete = Concrete,
		KIND_Steel = Steel,
		KIND_Concrete = Concrete,
		MatSteel = Steel,
		MatConcrete = Concrete,
		bolt = BoltGrade,
		Unknown = Nothing,
		ReinforceSteel = Reinforcement,
		PrestressSteel = Prestress,
		Concrete1d23d = Concrete
	}
}
