using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// 2D element of a 2D member.
	/// </summary>
	[IdeaAddToXML]
	public class Element2D : ElementWithAttributes, IElement2D
	{
		private IRegion3D geometricRegion;
		private double thickness;
		private IMaterial material;
		private double eccentricityZ;
		private List<IPolyLine3D> innerLines;
		private List<IPoint3D> innerPoints;

		public Element2D()
		{
			innerLines = new List<IPolyLine3D>();
			innerPoints = new List<IPoint3D>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (innerLines == null)
			{
				innerLines = new List<IPolyLine3D>();
			}
			if (innerPoints == null)
			{
				innerPoints = new List<IPoint3D>();
			}
		}

		public IRegion3D GeometricRegion
		{
			get { return geometricRegion; }
			set { if (geometricRegion != value) { geometricRegion = value; Modify(); OnPropertyChanged(nameof(GeometricRegion)); } }
		}

		public double Thickness
		{
			get { return thickness; }
			set { if (thickness != value) { thickness = value; Modify(); OnPropertyChanged(nameof(Thickness)); } }
		}

		public IMaterial Material
		{
			get { return material; }
			set { if (material != value) { material = value; Modify(); OnPropertyChanged(nameof(Material)); } }
		}

		/// <summary>
		/// Offset of the mid-plane from the region along its normal.
		/// </summary>
		public double EccentricityZ
		{
			get { return eccentricityZ; }
			set { if (eccentricityZ != value) { eccentricityZ = value; Modify(); OnPropertyChanged(nameof(EccentricityZ)); } }
		}

		public IList<IPolyLine3D> InnerLines
		{
			get { return innerLines; }
		}

		public IList<IPoint3D> InnerPoints
		{
			get { return innerPoints; }
		}
	}
}
