using System.Xml.Serialization;

namespace GALVENO.Results
{
	/// <summary>
	/// Internal forces of a 2D member (plate, wall, shell) at a point: membrane forces Nx, Ny, Nxy,
	/// moments Mx, My, Mxy and shear forces Vxz, Vyz, as the protocols print them.
	/// </summary>
	[XmlRoot(ElementName = "Macro2DInternalForces", IsNullable = false)]
	public class Macro2DInternalForces
	{
		public double Nx { get; set; }
		public double Ny { get; set; }
		public double Nxy { get; set; }
		public double Mx { get; set; }
		public double My { get; set; }
		public double Mxy { get; set; }
		public double Vxz { get; set; }
		public double Vyz { get; set; }
	}
}
