/*
 * Models a composite cross-section of two parts held by the Regions2D base: a BeamShapeBox1 as the
 * first part and a BeamShapeRevU as the second. It carries one more box dimension, htf2, than
 * CompositeBeamBox. All dimensions live in this class's fields. GeometryChanged copies them into
 * the box, derives the U's sizes from them, moves the U vertically to a join point on the box, and
 * lets the base recalculate all regions to the centre of gravity. Constructors take either ready
 * parts or plain numbers and always end in a rebuild. Setters for values feeding Bc or H also
 * raise DialogPropertyChanged for that name.
 */
using System;
using System.Windows;

using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.Material;
using System.Xml.Schema;

namespace GALVENO.Geometry2D
{
	public class CompositeBeamBox1 : Regions2D
	{
		/// <summary>
		/// The first part must be a BeamShapeBox1 and the second a BeamShapeRevU. Otherwise the as
		/// casts give null and the first property read throws a NullReferenceException. Only the
		/// U's H is taken over; its width and thicknesses are derived again in GeometryChanged.
		/// </summary>
		public CompositeBeamBox1(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, IMaterial material_1stPart = null, IMaterial material_2ndPart = null)
			: base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)

		{
			BeamShapeBox1 crossSection_1stPart1 = crossSection_1stPart as BeamShapeBox1;
			BeamShapeRevU crossSection_2ndPart1 = crossSection_2ndPart as BeamShapeRevU;

			bw = crossSection_1stPart1.Bw;
			bw2 = crossSection_1stPart1.Bw2;
			bw3 = crossSection_1stPart1.Bw3;
			h2 = crossSection_1stPart1.H2;
			htf = crossSection_1stPart1.Htf;
			htf2 = crossSection_1stPart1.Htf2;
			hf = crossSection_1stPart1.Hf;
			hf2 = crossSection_1stPart1.Hf2;
			c = crossSection_1stPart1.C;
			c2 = crossSection_1stPart1.C2;
			o = crossSection_1stPart1.O;

			h3 = crossSection_2ndPart1.H;

			CreateGeometry();

		}


		/// <summary>
		/// New default parts are filled with this class's initial field values by CreateGeometry.
		/// </summary>
		public CompositeBeamBox1() : base(new BeamShapeBox1(), new BeamShapeRevU())
		{
			CreateGeometry();
		}



		/// <summary>
		/// Parameter order here: htf2 follows htf, and h3 comes last. Clone and SetDimensions use
		/// the same order.
		/// </summary>
		public CompositeBeamBox1(double bw, double bw2, double bw3, double h2, double htf, double htf2, double hf, double hf2,
															 double c, double c2, double o, double h3)
			: base(new BeamShapeBox1(), new BeamShapeRevU())
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;
			this.h2 = h2;
			this.htf = htf;
			this.htf2 = htf2;
			this.hf = hf;
			this.hf2 = hf2;
			this.c = c;
			this.c2 = c2;
			this.o = o;

			this.h3 = h3;

			CreateGeometry();
		}

		public CompositeBeamBox1(double bw, double bw2, double bw3, double h2, double htf, double htf2, double hf, double hf2,
															 double c, double c2, double o, double h3,
															 IMaterial material_1stPart,
															 IMaterial material_2ndPart)
			: base(new BeamShapeBox1(), new BeamShapeRevU(), material_1stPart, material_2ndPart)
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;
			this.h2 = h2;
			this.htf = htf;
			this.htf2 = htf2;
			this.hf = hf;
			this.hf2 = hf2;
			this.c = c;
			this.c2 = c2;
			this.o = o;

			this.h3 = h3;

			CreateGeometry();
		}


		private double bw = 1;
		/// <summary>
		/// Bw and C feed Bc, so their setters raise "Bc" after rebuilding.
		/// </summary>
		public double Bw
		{

			get { return bw; }
			set
			{
				bw = value;
				GeometryChanged();
				DialogPropertyChanged("Bc");
			}
		}


		private double bw2 = 0.6;
		public double Bw2
		{
			get { return bw2; }
			set
			{
				bw2 = value;
				GeometryChanged();
			}

		}


		private double bw3 = 0.4;
		public double Bw3
		{
			get { return bw3; }
			set
			{
				bw3 = value;
				GeometryChanged();
			}

		}


		private double h2 = 0.5;
		public double H2
		{
			get { return h2; }
			set
			{
				h2 = value;
				GeometryChanged();
				DialogPropertyChanged("H");

			}
		}


		private double htf = 0.05;
		public double Htf
		{
			get { return htf; }
			set
			{
				htf = value;
				GeometryChanged();
				DialogPropertyChanged("H");

			}
		}

		private double htf2 = 0.05;
		/// <summary>
		/// Htf2 reaches only the box part, through GeometryChanged, and raises no dialog
		/// notification.
		/// </summary>
		public double Htf2
		{
			get { return htf2; }
			set
			{
				htf2 = value;
				GeometryChanged();

			}
		}

		private double hf = 0.15;
		public double Hf
		{
			get { return hf; }
			set
			{
				hf = value;
				GeometryChanged();
				DialogPropertyChanged("H");

			}
		}


		private double hf2 = 0.05;
		public double Hf2
		{
			get { return hf2; }
			set
			{
				hf2 = value;
				GeometryChanged();
				DialogPropertyChanged("H");

			}
		}


		private double c = 0.05;
		public double C
		{
			get { return c; }
			set
			{
				c = value;
				GeometryChanged();
				DialogPropertyChanged("Bc");

			}
		}


		private double c2 = 0.05;
		public double C2
		{
			get { return c2; }
			set
			{
				c2 = value;
				GeometryChanged();

			}
		}

		private double o = 0.3;
		public double O
		{
			get { return o; }
			set
			{
				o = value;
				GeometryChanged();
			}
		}
		/// <summary>
		/// Width of the U part: bw plus c on each side. With the initial values this is 1 + 2 ×
		/// 0.05 = 1.1.
		/// </summary>
		public double Bc
		{
			get
			{
				return bw + 2 * c;
			}

		}


		private double h3 = 0.15;
		public double H3
		{
			get { return h3; }
			set
			{
				h3 = value;
				GeometryChanged();
				DialogPropertyChanged("H");
			}
		}

		/// <summary>
		/// Sum of the four heights named here. With the initial values this is 0.5 + 0.15 + 0.05 +
		/// 0.05 = 0.75.
		/// </summary>
		public double H
		{
			get { return h2 + h3 + htf + hf2; }
		}


		/// <summary>
		/// Assigns all twelve fields and rebuilds once, instead of once per property as the setters
		/// would.
		/// </summary>
		public void SetDimensions(double bw, double bw2, double bw3, double h2,
																double htf, double htf2,
																double hf, double hf2,
																double c, double c2, double o, double h3)
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;

			this.h2 = h2;
			this.htf = htf;
			this.htf2 = htf2;
			this.hf = hf;
			this.hf2 = hf2;

			this.c = c;
			this.c2 = c2;

			this.o = o;
			this.h3 = h3;
			CreateGeometry();
		}


		protected override FormType GetFormType()
		{
			return FormType.CompositeBeamBox1;
		}


		private void CreateGeometry()
		{
			GeometryChanged();
		}


		/// <summary>
		/// The constructor call builds fresh parts from the copied dimensions. The object
		/// initializer then runs and replaces them with clones of this object's current parts.
		/// </summary>
		public override object Clone()
		{
			return new CompositeBeamBox1(bw, bw2, bw3, h2, htf, htf2, hf, hf2, c, c2, o, h3)
			{
				CrossSection_1stPart = (IRegion2D)((ICloneable)CrossSection_1stPart).Clone(),
				CrossSection_2ndPart = (IRegion2D)((ICloneable)CrossSection_2ndPart).Clone()
			};
		}

		/// <summary>
		/// Needs both parts to be of these types; otherwise a cast yields null and BeginEdit
		/// throws. The box is updated before the U, because the alignment below reads the box's
		/// rebuilt outline.
		/// </summary>
		protected override void GeometryChanged()
		{
			BeamShapeBox1 bf1 = CrossSection_1stPart as BeamShapeBox1;
			BeamShapeRevU bf2 = CrossSection_2ndPart as BeamShapeRevU;

			bf1.BeginEdit();

			bf1.Bw = bw;
			bf1.Bw2 = bw2;
			bf1.Bw3 = bw3;
			bf1.H2 = h2;
			bf1.C = c;
			bf1.C2 = c2;
			bf1.Htf = htf;
			bf1.Htf2 = htf2;
			bf1.Hf = hf;
			bf1.Hf2 = hf2;
			bf1.O = o;

			bf1.EndEdit();

			bf2.BeginEdit();
			// The U is sized from the box values: height h3, width Bc, and side thicknesses c. Tb
			// = h3 - c2, so with the initial values it is 0.15 - 0.05 = 0.10.
			bf2.H = h3;
			bf2.B = Bc;
			bf2.Tl = c;
			bf2.Tr = c;
			bf2.Tb = h3 - c2;
			bf2.EndEdit();

			Point startPoint = (Point)bf2.Outline.StartPoint;
			// Takes the end point of segment 8 of the box outline as the join. This ties the
			// result to the segment order BeamShapeBox1 uses.
			Point joinPoint = (Point)bf1.Outline.Segments[8].EndPoint;
			var dx = startPoint - joinPoint;
			var diff = dx.Y;
			// Only the vertical offset is applied, leaving the U's x position unchanged. For
			// example, a start point at y = 0.2 and a join at y = 0.7 give diff = -0.5, so the U
			// moves by (0, -0.5).
			Shapes.ShapeHelper.MoveRegion2D(bf2, new Vector(0, diff));

			// Called after both parts are final, so the recalculation uses their sized and aligned
			// outlines.
			this.RecalculateAllRegionsToCenterofGravity();
		}





	}
}
