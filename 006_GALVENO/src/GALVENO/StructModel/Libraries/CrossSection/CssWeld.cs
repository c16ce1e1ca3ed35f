/*
 * Immutable value describing a cross-section weld by its material, weld type and size, all set
 * once by the constructor.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public readonly struct CssWeld
	{
		public IMaterial Material { get; }

		public WeldTypeCode WeldType { get; }
		public double Size { get; }

		public CssWeld(IMaterial material, WeldTypeCode weldType, double size)
		{
			Material = material;
			WeldType = weldType;
			Size = size;
		}
	}
}
