/*
 * Builds an eight-segment closed outline of a symmetric beam section over a bottom flange whose
 * sides lean out by bbfh. The web widens from bw at its foot to bc2 at the top. Each setter,
 * SetDimensions and the initializing constructors end in GeometryChanged, which replaces the
 * outline and hands it to ShapeHelper. The parameterless constructor only calls
 * StartDeserialization.
 */
using System.Collections.Generic;
using System.Windows;


namespace GALVENO.Geometry2D
{
	public class BeamShapeTrevDegen : Region2D
	{
		public BeamShapeTrevDegen()
		{
			StartDeserialization();
		}


		/// <summary>
		/// With false, no outline is built and the fields keep their initial values.
		/// </summary>
		public BeamShapeTrevDegen(bool initialize)
		{
			if (initialize)
				CreateGeometry();
		}


		public BeamShapeTrevDegen(double bbf, double bbfh, double bw, double hbf, double hbfh, double h, double bc2)
		{
			this.bbf = bbf;
			this.bbfh = bbfh;
			this.bw = bw;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.h = h;
			this.bc2 = bc2;
			CreateGeometry();
		}


		private double bbf = 0.5;


		public double Bbf
		{
			get { return bbf; }
			set
			{
				bbf = value;
				GeometryChanged();
			}
		}


		private double bbfh = 0.015;


		public double Bbfh
		{
			get { return bbfh; }
			set
			{
				bbfh = value;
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


		private double hbf = 0.04;


		public double Hbf
		{
			get { return hbf; }
			set
			{
				hbf = value;
				GeometryChanged();
			}
		}


		private double hbfh = 0.015;


		public double Hbfh
		{
			get { return hbfh; }
			set
			{
				hbfh = value;
				GeometryChanged();
			}
		}


		private double h = 0.5;


		public double H
		{
			get { return h; }
			set
			{
				h = value;
				GeometryChanged();
			}
		}


		private double bc2 = 0.4;


		public double Bc2
		{
			get { return bc2; }
			set
			{
				bc2 = value;
				GeometryChanged();
			}
		}

		/// <summary>
		/// The getter always returns true; the setter ignores the value and only calls CancelEdit.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { CancelEdit(); }
		}


		/// <summary>
		/// Assigns all seven fields first so the outline is rebuilt only once, from a complete set
		/// of values.
		/// </summary>
		public void SetDimensions(double bbf, double bbfh, double bw, double hbf, double hbfh, double h, double bc2)
		{
			this.bbf = bbf;
			this.bbfh = bbfh;
			this.bw = bw;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.h = h;
			this.bc2 = bc2;
			CreateGeometry();
		}


		protected override FormType GetFormType()
		{
			return FormType.BeamShapeTrevDegen;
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
			this.Outline = new PolyLine2D(8);
			IList<ISegment2D> s = this.Outline.Segments;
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
			// With the initial values this point is (0.515, 0.04), and the foot of the web is at
			// (0.35, 0.055).
			s[1].EndPoint = new Point(bbf + bbfh, hbf);
			s[2].EndPoint = new Point(bbf / 2 + bw / 2, hbf + hbfh);
			// The top corners use bc2, not bw, so the web width changes linearly between the two
			// heights. With the initial values the top corners are (0.45, 0.5) and (0.05, 0.5),
			// giving 0.4 at the top against 0.2 at the foot.
			s[3].EndPoint = new Point(bbf / 2 + bc2 / 2, h);
			s[4].EndPoint = new Point(bbf / 2 - bc2 / 2, h);
			s[5].EndPoint = new Point(bbf / 2 - bw / 2, hbf + hbfh);
			s[6].EndPoint = new Point(-bbfh, hbf);
			// Closes the outline back at (0,0) before ShapeHelper runs.
			s[7].EndPoint = new Point(0, 0);
			
			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
