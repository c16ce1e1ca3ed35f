using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load case of the structural model.
	/// </summary>
	[Guid("fbd58876-cffa-4f90-a60d-1df64105f159")]
	public interface ILoadCase : IModelItem
	{
		LoadCaseSubType Type { get; set; }
		/// <summary>Whether the case is the self-weight case (Type SelfWeight).</summary>
		bool IsSelfWeight { get; }
		/// <summary>Whether the case is the permanent prestressing case (Type Prestress).</summary>
		bool IsPermanentPrestressing { get; }
		LoadCaseType LoadType { get; set; }
		string Description { get; set; }
		ILoadGroup LoadGroup { get; set; }
		IList<ILoadInPoint> LoadsInPoint { get; set; }
		IList<ILoadOnLine> LoadsOnLine { get; set; }
		IList<ILoadOnSurface> LoadsOnSurface { get; }
		IList<IPointLoadOnLine> PointLoadsOnLine { get; }
		IList<IStrainLoadOnLine> StrainLoadsOnLine { get; }
		IList<ISettlement> Settlements { get; }
	}
}
