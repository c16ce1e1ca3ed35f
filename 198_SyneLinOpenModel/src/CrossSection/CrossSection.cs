using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>
	/// Shape kind of a cross-section given by parameters.
	/// </summary>
	public enum CrossSectionType
	{
		UniqueName,
		IProfileWelded,
		UProfile,
		CompleteI,
		CS_H_T,
		RolledI,
		ShapeI,
		IWeldedAsymmetric,
		Rectangle,
		Circle,
		RolledCHS,
		RolledRHS,
		BoxWeldedFlange,
		RolledChannel,
		RolledAngle,
		WeldedT,
		ComposedDoubleAngle,
	}

	/// <summary>
	/// Base of the cross-sections.
	/// </summary>
	[XmlInclude(typeof(CrossSectionParameter))]
	[XmlInclude(typeof(CrossSectionComponent))]
	[XmlInclude(typeof(CompoundCrossSection))]
	public abstract class CrossSection : OpenElementId
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// Cross-section given by its shape kind, its parameters and its material.
	/// </summary>
	public class CrossSectionParameter : CrossSection
	{
		public CrossSectionType CrossSectionType { get; set; }

		public ReferenceElement Material { get; set; }

		/// <summary>
		/// Rotation of the cross-section in its plane, in radians.
		/// </summary>
		public double CrossSectionRotation { get; set; }

		public List<Parameter> Parameters { get; set; } = new List<Parameter>();
	}

	/// <summary>
	/// Cross-section made of components, each a region of one material.
	/// </summary>
	public class CrossSectionComponent : CrossSection
	{
		public List<CssComponent> Components { get; set; } = new List<CssComponent>();
	}

	/// <summary>
	/// One component of a CrossSectionComponent.
	/// </summary>
	public class CssComponent : OpenElementId
	{
		public ReferenceElement Material { get; set; }

		public Geometry2D.Region2D Geometry { get; set; }

		/// <summary>
		/// Construction phase the component is cast in.
		/// </summary>
		public int Phase { get; set; }
	}

	/// <summary>
	/// Cross-section made of two parts of different materials.
	/// </summary>
	public class CompoundCrossSection : CrossSection
	{
		public ReferenceElement MaterialPart1 { get; set; }
	}
}
