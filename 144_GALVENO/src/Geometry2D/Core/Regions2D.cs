using System.Windows;
using GALVENO.DataModel;
using GALVENO.Geometry2D.Shapes;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A composite section of two parts (a beam and the slab on it, for instance), each with its
	/// own material. Parametric composite shapes derive from it and rebuild both parts in
	/// GeometryChanged.
	/// </summary>
	public class Regions2D : PersistentBase
	{
		public Regions2D(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, IMaterial material_1stPart = null, IMaterial material_2ndPart = null)
		{
			CrossSection_1stPart = crossSection_1stPart;
			CrossSection_2ndPart = crossSection_2ndPart;
			Material_1stPart = material_1stPart;
			Material_2ndPart = material_2ndPart;
		}

		public IRegion2D CrossSection_1stPart { get; set; }

		public IRegion2D CrossSection_2ndPart { get; set; }

		public IMaterial Material_1stPart { get; set; }

		public IMaterial Material_2ndPart { get; set; }

		/// <summary>Which parametric shape this is.</summary>
		public FormType FormType
		{
			get { return GetFormType(); }
		}

		protected virtual FormType GetFormType()
		{
			return FormType.General;
		}

		/// <summary>Rebuilds both parts from the dimensions; a plain composite has none.</summary>
		protected virtual void GeometryChanged()
		{
		}

		/// <summary>Tells the editing dialog that a dimension changed.</summary>
		protected void DialogPropertyChanged(string propertyName)
		{
			OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// Moves both parts so that the origin is the centroid of the composite (the second part
		/// weighted by its modulus over the first one's when both materials are given).
		/// </summary>
		protected void RecalculateAllRegionsToCenterofGravity()
		{
			Vector centroid = ShapeHelper.CalculateGeometricalCharacteristics(this);
			ShapeHelper.MoveRegion2D(CrossSection_1stPart, centroid);
			ShapeHelper.MoveRegion2D(CrossSection_2ndPart, centroid);
		}
	}
}
