/*
 * Presents an existing plate through IPlate and forwards nearly every property and method straight
 * to it, so reads and writes act on the wrapped plate. LCS is the exception: it lives in the
 * wrapper's own field, first set to a new Matrix44 built from the plate's LCS columns. Assigning
 * LCS replaces only that field, never the wrapped plate's LCS. GetWrappedPlate returns the
 * underlying object for code that needs the plate itself rather than the wrapper.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Structure
{
	public class PlateWrapper : IPlate
	{
		private IPlate plate;
		private GALVENO.Geometry3D.IMatrix44 lcs;

		public PlateWrapper(IPlate wrappedPlate)
		{
			plate = wrappedPlate;
			lcs = new Matrix44(wrappedPlate.LCS.ColumnX, wrappedPlate.LCS.ColumnY.ColumnVector,
				wrappedPlate.LCS.ColumnZ);
		}

		public IPlate GetWrappedPlate() => plate;

		public ICompoundConnectionPart Assembly => plate.Assembly;

		public IRegion3D Geometry => plate.Geometry;

		public IRegion3D OriginalGeometry => plate.OriginalGeometry;

		public IMatrix44 LCS
		{
			get => lcs;
			set => lcs = value;
		}

		public ConnectionPartType PartType
		{
			get => plate.PartType;
			set => plate.PartType = value;
		}

		public PlateSurface CenterPlane => plate.CenterPlane;

		public PlateSurface UpperPlane => plate.UpperPlane;

		public PlateSurface LowerPlane => plate.LowerPlane;

		public int PartTypeSequenceNum { get => plate.PartTypeSequenceNum; set => plate.PartTypeSequenceNum = value; }

		public string OriginalModelId { get => plate.OriginalModelId; set => plate.OriginalModelId = value; }

		public double Thickness { get => plate.Thickness; set => plate.Thickness = value; }

		public IList<IWeld> MyWelds => plate.MyWelds;

		public bool IsValidForAnalysis { get => plate.IsValidForAnalysis; set => plate.IsValidForAnalysis = value; }

		/// <summary>
		/// OperationId and OperationSubId have no setters here, so they can only be changed on the
		/// wrapped plate.
		/// </summary>
		public int OperationId => plate.OperationId;

		public int OperationSubId => plate.OperationSubId;

		public int UniqueId { get => plate.UniqueId; set => plate.UniqueId = value; }

		public int Id { get => plate.Id; set => plate.Id = value; }

		public object Parameters { get => plate.Parameters; set => plate.Parameters = value; }

		public string Name { get => plate.Name; set => plate.Name = value; }

		public IMaterial Material { get => plate.Material; set => plate.Material = value; }

		/// <summary>
		/// Geometry changes are delegated to the wrapped plate. The wrapper keeps no geometry of
		/// its own, only its LCS.
		/// </summary>
		public void AdaptPlateGeometry(IScriptExecutionContext context, IConnectionModel model, IRegion2D newGeometry, IDictionary<int, int> edgeConversionTable, IList<int> supportedEdges)
		{
			plate.AdaptPlateGeometry(context, model, newGeometry, edgeConversionTable, supportedEdges);
		}

		public BoundingBox3D GetBoundingBox() => plate.GetBoundingBox();

		public PlateEditorSource GetPlateEditorSource() => plate.GetPlateEditorSource();

		public void ResetGeometry(IRegion3D pltGeometry = null) => plate.ResetGeometry(pltGeometry);

		public void SetModifiedGeometry(IRegion3D modifiedGeometry) => plate.SetModifiedGeometry(modifiedGeometry);
	}
}
