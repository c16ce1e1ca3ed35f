/*
 * Builds the closed outline of a beam cross-section from eight dimensions and passes it to
 * ShapeHelper to compute its geometric characteristics. Each dimension setter, SetDimensions and
 * the initializing constructors end in GeometryChanged. GeometryChanged discards the previous
 * outline and lays down a new ten-segment polyline from the current field values. The
 * parameterless constructor builds no outline and only calls StartDeserialization, so geometry
 * comes later from the setters or SetDimensions.
 */
using System.Collections.Generic;
using System.Windows;


namespace GALVENO.Geometry2D
{
	public class BeamShapeTrevChamferHaunchD : Region2D
	{
		public BeamShapeTrevChamferHaunchD()
		{
			StartDeserialization();
		}


		/// <summary>
		/// With false, no outline is built here, and the fields keep their initial values until a
		/// setter or SetDimensions runs.
		/// </summary>
		public BeamShapeTrevChamferHaunchD(bool initialize)
		{
			if (initialize)
				CreateGeometry();
		}


		public BeamShapeTrevChamferHaunchD(double bbf, double bbfh, double bbfh2, double hbf, double hbf2, double hbf3, double bw, double h)
		{
			this.bbf = bbf;
			this.bbfh = bbfh;
			this.bbfh2 = bbfh2;
			this.hbf = hbf;
			this.hbf2 = hbf2;
			this.hbf3 = hbf3;
			this.bw = bw;
			this.h = h;
			CreateGeometry();
		}


		private double bbf = 0.85;


		public double Bbf
		{
			get { return bbf; }
			set
			{
				bbf = value;
				GeometryChanged();
			}
		}


		private double bbfh = 0.03;


		public double Bbfh
		{
			get { return bbfh; }
			set
			{
				bbfh = value;
				GeometryChanged();
			}
		}


		private double bbfh2 = 0.03;


		public double Bbfh2
		{
			get { return bbfh2; }
			set
			{
				bbfh2 = value;
				GeometryChanged();
			}
		}


		private double hbf = 0.1;


		public double Hbf
		{
			get { return hbf; }
			set
			{
				hbf = value;
				GeometryChanged();
			}
		}


		private double hbf2 = 0.03;


		public double Hbf2
		{
			get { return hbf2; }
			set
			{
				hbf2 = value;
				GeometryChanged();
			}
		}


		private double hbf3 = 0.03;


		public double Hbf3
		{
			get { return hbf3; }
			set
			{
				hbf3 = value;
				GeometryChanged();
			}
		}


		private double bw = 0.2;


		public double Bw
		{
			get { return bw; }
			set
			{
				bw = value;
				GeometryChanged();
			}
		}


		private double h = 0.38;


		public double H
		{
			get { return h; }
			set
			{
				h = value;
				GeometryChanged();
			}
		}


		/// <summary>
		/// The getter always returns true; the setter ignores the value it is given and only calls
		/// CancelEdit.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { CancelEdit(); }
		}


		/// <summary>
		/// Writes all eight fields first and rebuilds once. Setting the eight properties one by one
		/// would instead rebuild the outline eight times, each time from partly updated values.
		/// </summary>
		public void SetDimensions(double bbf, double bbfh, double bbfh2, double hbf, double hbf2, double hbf3, double bw, double h)
		{
			this.bbf = bbf;
			this.bbfh = bbfh;
			this.bbfh2 = bbfh2;
			this.hbf = hbf;
			this.hbf2 = hbf2;
			this.hbf3 = hbf3;
			this.bw = bw;
			this.h = h;
			CreateGeometry();
		}


		protected override FormType GetFormType()
		{
			return FormType.BeamShapeTrevChamferHaunchD;
		}

		private void CreateGeometry()
		{
			GeometryChanged();
		}

		/// <summary>
		/// Set new points everytime any attribute is changed
		/// </summary>
		protected override void GeometryChanged()
		{
			// Create 2D geometry (PolyLine2D)
			this.Outline = new PolyLine2D(10);
			IList<ISegment2D> s = this.Outline.Segments;
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());
			s.Add(new LineSegment2D());


			// The outline starts at (0,0) and runs along y = 0 to x = bbf. It goes up the right
			// side, back along y = h, and down the left side. It is mirror-symmetric about x =
			// bbf/2, and s[9] closes it at the start point.
			this.Outline.StartPoint = new Point(0, 0);
			s[0].EndPoint = new Point(bbf, 0);
			// The flange sides lean outward by bbfh on each side, so the widest points lie at y =
			// hbf. With the initial values these are x = 0.85 + 0.03 = 0.88 here and x = -0.03 in
			// s[8].
			s[1].EndPoint = new Point(bbf + bbfh, hbf);
			// With the initial values this chamfer point is (0.425 + 0.1 + 0.03, 0.13) = (0.555,
			// 0.13), and the web face starts at (0.525, 0.16). s[6] and s[7] mirror them at x =
			// 0.325 and 0.295.
			s[2].EndPoint = new Point(bbf / 2 + bw / 2 + bbfh2, hbf + hbf3);
			s[3].EndPoint = new Point(bbf / 2 + bw / 2, hbf + hbf3 + hbf2);
			s[4].EndPoint = new Point(bbf / 2 + bw / 2, h);
			s[5].EndPoint = new Point(bbf / 2 - bw / 2, h);
			s[6].EndPoint = new Point(bbf / 2 - bw / 2, hbf + hbf3 + hbf2);
			s[7].EndPoint = new Point(bbf / 2 - bw / 2 - bbfh2, hbf + hbf3);
			s[8].EndPoint = new Point(-bbfh, hbf);
			s[9].EndPoint = new Point(0, 0);
			
			// Called only after every end point is set, so the characteristics come from the
			// finished closed outline.
			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
