using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public partial interface ICrossSection
	{
		/// <summary>
		/// Name of the section in the library (MPRL) it was taken from.
		/// </summary>
		string MPRLName { get; set; }

		/// <summary>
		/// The welds between the components of a welded section (empty for a rolled one), in the
		/// order the section's factory makes them.
		/// </summary>
		IList<Weld.ComponentWeld> Welds { get; set; }
	}
}

namespace GALVENO.StructModel.Libraries.CrossSection.Weld
{
	/// <summary>
	/// A weld of a welded cross-section: its kind, size and material, and the components it joins.
	/// </summary>
	public class ComponentWeld
	{
		public SyneLin.Connections.Data.WeldTypeCode WeldType { get; set; }

		/// <summary>
		/// Size of the weld (its throat).
		/// </summary>
		public double Size { get; set; }

		public IMaterial Material { get; set; }

		public IList<ICssComponent> ConnectedParts { get; set; }
	}
}
