/*
 * Builds the closed ten-segment outline of a symmetric beam cross-section: a bottom flange with
 * vertical sides, a chamfered step on each side, and a web rising to height h. GeometryChanged
 * replaces the outline on each call and hands it to ShapeHelper. Each property setter,
 * SetDimensions and the initializing constructors lead there. The parameterless constructor only
 * calls StartDeserialization and builds no outline.
 */
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	public class BeamShapeTrevChamferHaunchS : Region2D

	{
		public BeamShapeTrevChamferHaunchS()
		{
			StartDeserialization();
		}

		
		/// <summary>
		/// With false, nothing is built here and the fields keep their initial values.
		/// </summary>
		public BeamShapeTrevChamferHaunchS(bool initialize)
		{
			if (initialize)
				CreateGeometry();
		}


		/// <summary>
		/// The parameter order (bbfh2 after bw, no bbfh) differs from BeamShapeTrevChamferHaunchD,
		/// so positional argument lists are not interchangeable between the two classes.
		/// </summary>
		public BeamShapeTrevChamferHaunchS(double bbf, double hbf, double hbf2, double hbf3, double bw, double bbfh2, double h)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbf2 = hbf2;
			this.hbf3 = hbf3;
			this.bw = bw;
			this.bbfh2 = bbfh2;
			this.h = h;
			CreateGeometry();
		}


		private double bbf = 0.6;


		public double Bbf
		{
			get { return bbf; }
			set
			{
				bbf = value;
				GeometryChanged();
			}
		}

		
		private double hbf = 0.15;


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


		private double hbf3 = 0.015;


		public double Hbf3
		{
			get { return hbf3; }
			set
			{
				hbf3 = value;
				GeometryChanged();
			}
		}


		private double bw = 0.16;


		public double Bw
		{
			get { return bw; }
			set
			{
				bw = value;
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


		private double h = 0.8;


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
		/// The getter always returns true; the setter ignores its value and only calls CancelEdit.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { CancelEdit(); }
		}


		/// <summary>
		/// Uses the same parameter order as the constructor, and assigns all seven fields before a
		/// single rebuild.
		/// </summary>
		public void SetDimensions(double bbf, double hbf, double hbf2, double hbf3, double bw, double bbfh2, double h)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbf2 = hbf2;
			this.hbf3 = hbf3;
			this.bw = bw;
			this.bbfh2 = bbfh2;
			this.h = h;
			CreateGeometry();
		}


		protected override FormType GetFormType()
		{
			return FormType.BeamShapeTrevChamferHaunchS;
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

			this.Outline.StartPoint = new Point(0, 0);
			s[0].EndPoint = new Point(bbf, 0);
			// The flange sides are vertical: x stays at bbf here and at 0 in s[8]. The bottom part
			// is therefore a plain bbf by hbf rectangle.
			s[1].EndPoint = new Point(bbf, hbf);
			// With the initial values this chamfer point is (0.3 + 0.08 + 0.03, 0.165) = (0.41,
			// 0.165), and the web face starts at (0.38, 0.195) and rises to (0.38, 0.8). s[5] to
			// s[7] mirror these points about x = 0.3.
			s[2].EndPoint = new Point(bbf / 2 + bw / 2 + bbfh2, hbf + hbf3);
			s[3].EndPoint = new Point(bbf / 2 + bw / 2, hbf + hbf3 + hbf2);
			s[4].EndPoint = new Point(bbf / 2 + bw / 2, h);
			s[5].EndPoint = new Point(bbf / 2 - bw / 2, h);
			s[6].EndPoint = new Point(bbf / 2 - bw / 2, hbf + hbf3 + hbf2);
			s[7].EndPoint = new Point(bbf / 2 - bw / 2 - bbfh2, hbf + hbf3);
			s[8].EndPoint = new Point(0, hbf);
			// Returns to the start point, closing the polyline before the characteristics are
			// computed.
			s[9].EndPoint = new Point(0, 0);

			// Set Outline and create all geometric characteristics
			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
