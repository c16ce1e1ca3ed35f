using System.Collections.Generic;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Finite-element mesh of a cross-section: its nodes (ids from 1), the 2D elements of each
	/// region, the nodes laid on each segment of the outlines, and the area and centroid of an
	/// element.
	/// </summary>
	public interface IMesh
	{
		IDictionary<IRegion2D, IList<IFemElement2D>> Elements2D { get; }

		IDictionary<ISegment2D, IList<IPoint3D>> SegmentPoints { get; }

		IList<IPoint3D> Nodes { get; }

		double GetArea(IFemElement2D element);

		System.Windows.Point GetCentreOfGravity(IFemElement2D element);
	}

	/// <summary>
	/// Mesh of a section whose elements each carry the stress-strain diagram of their material
	/// (null for an element given none).
	/// </summary>
	public interface IMeshExtended : IMesh
	{
		void AddStresStrainDiagram(IFemElement2D femElement2D, GALVENO.StructModel.Libraries.Material.IStressStrainDiagram stressStrainDiagram, double temperature);

		GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetStressStrainDiagram(IFemElement2D femElement2D);
	}

	/// <summary>
	/// Mesh of a section for the thermal analysis: the material type of each element, by the
	/// element's id.
	/// </summary>
	public interface IMeshThermal : IMesh
	{
		IDictionary<int, SyneLin.WsLibCssService.MaterialType> MapMaterial { get; }
	}
}
