namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The strains of a strain load at a point of its line: the axial strain, the two shear
	/// strains and the three curvatures (twist and bending about y and z).
	/// </summary>
	public class StrainImpulse
	{
		public double EpsX { get; set; }

		public double GammaXY { get; set; }

		public double GammaXZ { get; set; }

		public double PhiX { get; set; }

		public double PhiY { get; set; }

		public double PhiZ { get; set; }
	}
}
