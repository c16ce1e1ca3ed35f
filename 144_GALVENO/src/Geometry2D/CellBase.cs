using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Dimensions of the box (cell) sections, symmetric about the vertical axis, with the bottom
	/// at y = 0: an outline of cantilevers, outer wall faces and bottom (HOut*, BOut*, with optional
	/// breaks JO1..JO3) and a void inside (HIn*, BIn*, with optional haunches JI1..JI5). The
	/// derived shapes build the outline and the void(s) from them in GeometryChanged and move them
	/// so that the centroid lies at the origin.
	/// </summary>
	public abstract class CellBase : Region2D
	{
		private double hOut1 = 0.25;
		private double hOut2 = 0.25;
		private double hOut3 = 1.5;
		private double hOut21 = 0.05;
		private double hOut22 = 0.1;
		private double hOut31 = 0.1;
		private double bOut1 = 1.5;
		private double bOut2 = 0.5;
		private double bOut3 = 1.5;
		private double bOut11 = 0.5;
		private double bOut12 = 1.0;
		private double bOut21 = 0.3;
		private double hIn1 = 0.25;
		private double hIn2 = 0.05;
		private double hIn3 = 1.4;
		private double hIn4 = 0.05;
		private double hIn5 = 0.25;
		private double hIn21 = 0.05;
		private double hIn22 = 0.1;
		private double hIn31 = 0.1;
		private double hIn41 = 0.02;
		private double hIn42 = 0.04;
		private double bIn1 = 1.6;
		private double bIn3 = 1.2;
		private double bIn4 = 0.2;
		private double bIn11 = 0.4;
		private double bIn12 = 0.8;
		private double bIn21 = 1.5;
		private double bIn31 = 0.4;
		private double bIn32 = 0.8;
		private bool jO1;
		private bool jO2;
		private bool jO3;
		private bool jI1;
		private bool jI2;
		private bool jI3;
		private bool jI4;
		private bool jI5;

		protected CellBase()
		{
			// Used for deserialization, so no outline is built here.
			StartDeserialization();
		}

		protected CellBase(bool initialize)
		{
			if (initialize)
			{
				CreateGeometry();
			}
		}

		/// <summary>
		/// Makes a shape of the given dimensions (used to duplicate one). The lists hold, in this
		/// order: hdimOut HOut1, HOut2, HOut3, HOut21, HOut22, HOut31; bdimOut BOut1, BOut2, BOut3,
		/// BOut11, BOut12, BOut21; hdimIn HIn1 .. HIn5, HIn21, HIn22, HIn31, HIn41, HIn42; bdimIn BIn1,
		/// BIn3, BIn4, BIn11, BIn12, BIn21, BIn31, BIn32; pointsOut JO1 .. JO3; pointsIn JI1 .. JI5.
		/// </summary>
		protected CellBase(IList<double> hdimOut, IList<double> bdimOut, IList<double> hdimIn, IList<double> bdimIn, IList<bool> pointsOut, IList<bool> pointsIn)
		{
			hOut1 = hdimOut[0];
			hOut2 = hdimOut[1];
			hOut3 = hdimOut[2];
			hOut21 = hdimOut[3];
			hOut22 = hdimOut[4];
			hOut31 = hdimOut[5];
			bOut1 = bdimOut[0];
			bOut2 = bdimOut[1];
			bOut3 = bdimOut[2];
			bOut11 = bdimOut[3];
			bOut12 = bdimOut[4];
			bOut21 = bdimOut[5];
			hIn1 = hdimIn[0];
			hIn2 = hdimIn[1];
			hIn3 = hdimIn[2];
			hIn4 = hdimIn[3];
			hIn5 = hdimIn[4];
			hIn21 = hdimIn[5];
			hIn22 = hdimIn[6];
			hIn31 = hdimIn[7];
			hIn41 = hdimIn[8];
			hIn42 = hdimIn[9];
			bIn1 = bdimIn[0];
			bIn3 = bdimIn[1];
			bIn4 = bdimIn[2];
			bIn11 = bdimIn[3];
			bIn12 = bdimIn[4];
			bIn21 = bdimIn[5];
			bIn31 = bdimIn[6];
			bIn32 = bdimIn[7];
			jO1 = pointsOut[0];
			jO2 = pointsOut[1];
			jO3 = pointsOut[2];
			jI1 = pointsIn[0];
			jI2 = pointsIn[1];
			jI3 = pointsIn[2];
			jI4 = pointsIn[3];
			jI5 = pointsIn[4];
			CreateGeometry();
		}

		/// <summary>Thickness of the cantilever at its edge.</summary>
		public double HOut1
		{
			get { return hOut1; }
			set { hOut1 = value; GeometryChanged(); }
		}

		/// <summary>Drop of the cantilever underside from its edge to the wall.</summary>
		public double HOut2
		{
			get { return hOut2; }
			set { hOut2 = value; GeometryChanged(); }
		}

		/// <summary>Height of the outer face of the wall, from the bottom to the cantilever.</summary>
		public double HOut3
		{
			get { return hOut3; }
			set { hOut3 = value; GeometryChanged(); }
		}

		/// <summary>Vertical offset of the first break of the cantilever underside (used with JO1).</summary>
		public double HOut21
		{
			get { return hOut21; }
			set { hOut21 = value; GeometryChanged(); }
		}

		/// <summary>Vertical offset of the second break of the cantilever underside (used with JO2).</summary>
		public double HOut22
		{
			get { return hOut22; }
			set { hOut22 = value; GeometryChanged(); }
		}

		/// <summary>Height of the break of the outer wall face above the bottom corner (used with JO3).</summary>
		public double HOut31
		{
			get { return hOut31; }
			set { hOut31 = value; GeometryChanged(); }
		}

		/// <summary>Length of the cantilever.</summary>
		public double BOut1
		{
			get { return bOut1; }
			set { bOut1 = value; GeometryChanged(); }
		}

		/// <summary>Horizontal run of the outer wall face.</summary>
		public double BOut2
		{
			get { return bOut2; }
			set { bOut2 = value; GeometryChanged(); }
		}

		/// <summary>Half width of the bottom.</summary>
		public double BOut3
		{
			get { return bOut3; }
			set { bOut3 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the first break of the cantilever underside from the cantilever edge (used with JO1).</summary>
		public double BOut11
		{
			get { return bOut11; }
			set { bOut11 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the second break of the cantilever underside from the cantilever edge (used with JO2).</summary>
		public double BOut12
		{
			get { return bOut12; }
			set { bOut12 = value; GeometryChanged(); }
		}

		/// <summary>Horizontal offset of the break of the outer wall face from the bottom corner (used with JO3).</summary>
		public double BOut21
		{
			get { return bOut21; }
			set { bOut21 = value; GeometryChanged(); }
		}

		/// <summary>Thickness of the top slab on the axis (the top surface on the axis lies at HIn1 + ... + HIn5).</summary>
		public double HIn1
		{
			get { return hIn1; }
			set { hIn1 = value; GeometryChanged(); }
		}

		/// <summary>Rise of the underside of the top slab from the inner top corner to the axis.</summary>
		public double HIn2
		{
			get { return hIn2; }
			set { hIn2 = value; GeometryChanged(); }
		}

		/// <summary>Height of the inner face of the wall.</summary>
		public double HIn3
		{
			get { return hIn3; }
			set { hIn3 = value; GeometryChanged(); }
		}

		/// <summary>Rise of the bottom slab's upper face from the axis to the inner bottom corner.</summary>
		public double HIn4
		{
			get { return hIn4; }
			set { hIn4 = value; GeometryChanged(); }
		}

		/// <summary>Thickness of the bottom slab on the axis.</summary>
		public double HIn5
		{
			get { return hIn5; }
			set { hIn5 = value; GeometryChanged(); }
		}

		/// <summary>Drop of the first inner top haunch point below the top of the void (used with JI1).</summary>
		public double HIn21
		{
			get { return hIn21; }
			set { hIn21 = value; GeometryChanged(); }
		}

		/// <summary>Drop of the second inner top haunch point below the top of the void (used with JI2).</summary>
		public double HIn22
		{
			get { return hIn22; }
			set { hIn22 = value; GeometryChanged(); }
		}

		/// <summary>Drop of the inner top wall haunch below the inner top corner (used with JI3).</summary>
		public double HIn31
		{
			get { return hIn31; }
			set { hIn31 = value; GeometryChanged(); }
		}

		/// <summary>Rise of the first inner bottom haunch point above the bottom of the void (used with JI5).</summary>
		public double HIn41
		{
			get { return hIn41; }
			set { hIn41 = value; GeometryChanged(); }
		}

		/// <summary>Rise of the second inner bottom haunch point above the bottom of the void (used with JI4).</summary>
		public double HIn42
		{
			get { return hIn42; }
			set { hIn42 = value; GeometryChanged(); }
		}

		/// <summary>Half width of the void at its top corners.</summary>
		public double BIn1
		{
			get { return bIn1; }
			set { bIn1 = value; GeometryChanged(); }
		}

		/// <summary>Half width of the void at its bottom corners.</summary>
		public double BIn3
		{
			get { return bIn3; }
			set { bIn3 = value; GeometryChanged(); }
		}

		/// <summary>Half width of the middle wall that splits the void in two (two-cell shape; below 0.001 the void stays whole).</summary>
		public double BIn4
		{
			get { return bIn4; }
			set { bIn4 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the first inner top haunch point from the axis (used with JI1).</summary>
		public double BIn11
		{
			get { return bIn11; }
			set { bIn11 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the second inner top haunch point from the axis (used with JI2).</summary>
		public double BIn12
		{
			get { return bIn12; }
			set { bIn12 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the inner top wall haunch from the axis (used with JI3).</summary>
		public double BIn21
		{
			get { return bIn21; }
			set { bIn21 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the first inner bottom haunch point from the axis (used with JI5).</summary>
		public double BIn31
		{
			get { return bIn31; }
			set { bIn31 = value; GeometryChanged(); }
		}

		/// <summary>Distance of the second inner bottom haunch point from the axis (used with JI4).</summary>
		public double BIn32
		{
			get { return bIn32; }
			set { bIn32 = value; GeometryChanged(); }
		}

		/// <summary>First break of the cantilever underside is used.</summary>
		public bool JO1
		{
			get { return jO1; }
			set { jO1 = value; GeometryChanged(); }
		}

		/// <summary>Second break of the cantilever underside is used.</summary>
		public bool JO2
		{
			get { return jO2; }
			set { jO2 = value; GeometryChanged(); }
		}

		/// <summary>Break of the outer wall face is used.</summary>
		public bool JO3
		{
			get { return jO3; }
			set { jO3 = value; GeometryChanged(); }
		}

		/// <summary>First inner top haunch point is used.</summary>
		public bool JI1
		{
			get { return jI1; }
			set { jI1 = value; GeometryChanged(); }
		}

		/// <summary>Second inner top haunch point is used.</summary>
		public bool JI2
		{
			get { return jI2; }
			set { jI2 = value; GeometryChanged(); }
		}

		/// <summary>Inner top wall haunch is used.</summary>
		public bool JI3
		{
			get { return jI3; }
			set { jI3 = value; GeometryChanged(); }
		}

		/// <summary>Second inner bottom haunch point is used.</summary>
		public bool JI4
		{
			get { return jI4; }
			set { jI4 = value; GeometryChanged(); }
		}

		/// <summary>First inner bottom haunch point is used.</summary>
		public bool JI5
		{
			get { return jI5; }
			set { jI5 = value; GeometryChanged(); }
		}

		/// <summary>Whether BIn4 (the middle wall) is shown to the user: true for the two-cell shape.</summary>
		public bool BIn4Visibility { get; set; }

		/// <summary>
		/// The deserializer sets this last; any value ends deserialization and builds the outline.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { EndDeserialization(); }
		}

		/// <summary>Builds the outline and the void(s) from the dimensions.</summary>
		protected abstract void CreateGeometry();
	}
}
