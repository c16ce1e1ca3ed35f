using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Cross-section of a structural model held as its components, each a region of one material
	/// (a rolled or parametric section has one component whose region is the shape made from its
	/// dimensions). It is kept in the model's ICrossSection container.
	/// </summary>
	public class CrossSectionGeneral : ElementBase, ICrossSection, ICssComponentCollection
	{
		private readonly List<ICssComponent> items = new List<ICssComponent>();
		private readonly List<ICssJoint> cssJoints = new List<ICssJoint>();
		private CrossSectionType crossSectionType;

		public ICssComponentCollection Components
		{
			get { return this; }
		}

		public IList<ICssComponent> Items
		{
			get { return items; }
		}

		public System.Windows.Rect Bounds
		{
			get
			{
				var rect = System.Windows.Rect.Empty;
				foreach (var component in items)
				{
					if (component.Geometry?.Outline != null)
					{
						rect.Union(component.Geometry.Outline.Bounds);
					}
				}

				return rect;
			}
		}

		public IList<ICssJoint> CssJoints
		{
			get { return cssJoints; }
		}

		public string MPRLName { get; set; }

		public IList<Weld.ComponentWeld> Welds { get; set; } = new List<Weld.ComponentWeld>();

		public CrossSectionType CrossSectionType
		{
			get { return crossSectionType; }
			set { crossSectionType = value; Modify(); OnPropertyChanged(nameof(CrossSectionType)); }
		}

		public double CrossSectionRotation
		{
			get { return crossSectionRotation; }
			set { crossSectionRotation = value; Modify(); OnPropertyChanged(nameof(CrossSectionRotation)); }
		}

		private double crossSectionRotation;

		/// <summary>
		/// Characteristics of the regions of all components taken together (not weighted by their
		/// materials), worked out from the regions as they are now.
		/// </summary>
		public ICssCharacteristics CssCharact
		{
			get
			{
				var calculator = new Region2DCharacteristics();
				return items.Count == 1 ? calculator.Calculate(items[0].Geometry) : calculator.Calculate(items.Select(c => c.Geometry));
			}
		}
	}

	/// <summary>
	/// A component of a cross-section: a region of one material, coming into the section in a
	/// construction phase.
	/// </summary>
	public class CssComponent : ICssComponent
	{
		public CssComponent()
		{
		}

		public CssComponent(IRegion2D geometry, IMaterial material)
		{
			Geometry = geometry;
			Material = material;
		}

		public int Id { get; set; }

		public IRegion2D Geometry { get; set; }

		public IMaterial Material { get; set; }

		public int Phase { get; set; }

		public ICssCharacteristics CssCharact
		{
			get { return new Region2DCharacteristics().Calculate(Geometry); }
		}
	}
}
