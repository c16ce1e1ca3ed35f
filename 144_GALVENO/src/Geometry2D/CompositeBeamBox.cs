/*
 * Models a composite cross-section made of two parts held by the Regions2D base: a BeamShapeBox as
 * the first part and a BeamShapeRevU as the second. The class keeps its own copy of every
 * dimension. GeometryChanged pushes those dimensions into both parts, sizes the U from the box
 * values, and shifts the U vertically onto a join point of the box. It then has the base
 * recalculate all regions to the centre of gravity. Setters whose field feeds the derived Bc or H
 * also raise DialogPropertyChanged for that name after the rebuild. Every constructor ends by
 * rebuilding.
 */
using System;
using System.Windows;

using System.Xml.Serialization;


using System.Xml.Schema;

namespace GALVENO.Geometry2D
{
	public class CompositeBeamBox : Regions2D
	{
		/// <summary>
		/// The parts must be a BeamShapeBox and a BeamShapeRevU. For other types the as casts yield
		/// null, and reading their properties then throws a NullReferenceException. Only H is read
		/// from the second part; its other sizes are recomputed from the box values in
		/// GeometryChanged.
		/// </summary>
		public CompositeBeamBox(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
			: base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)

		{
			BeamShapeBox crossSection_1stPart1 = crossSection_1stPart as BeamShapeBox;
			BeamShapeRevU crossSection_2ndPart1 = crossSection_2ndPart as BeamShapeRevU;
			
			bw = crossSection_1stPart1.Bw;
			bw2 = crossSection_1stPart1.Bw2;
			bw3 = crossSection_1stPart1.Bw3;
			h2 = crossSection_1stPart1.H2;
			htf = crossSection_1stPart1.Htf;
			hf = crossSection_1stPart1.Hf;
			hf2 = crossSection_1stPart1.Hf2;
			c = crossSection_1stPart1.C;
			c2 = crossSection_1stPart1.C2;
			o = crossSection_1stPart1.O;

			h3 = crossSection_2ndPart1.H;

			CreateGeometry();

		}


		/// <summary>
		/// The freshly created parts receive this class's initial field values through
		/// CreateGeometry.
		/// </summary>
		public CompositeBeamBox() : base(new BeamShapeBox(), new BeamShapeRevU())
		{
			CreateGeometry();
		}


		public CompositeBeamBox(double bw, double bw2, double bw3, double h2, double htf, double hf, double hf2,
																			 double c, double c2, double o, double h3)
			: base(new BeamShapeBox(), new BeamShapeRevU())
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;
			this.h2 = h2;
			this.htf = htf;
			this.hf = hf;
			this.hf2 = hf2;
			this.c = c;
			this.c2 = c2;
			this.o = o;

			this.h3 = h3;

			CreateGeometry();
		}

		public CompositeBeamBox(double bw, double bw2, double bw3, double h2, double htf, double hf, double hf2,
															 double c, double c2, double o, double h3,
															 GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart,
															 GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
			: base(new BeamShapeBox(), new BeamShapeRevU(), material_1stPart, material_2ndPart)
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;
			this.h2 = h2;
			this.htf = htf;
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
		/// Bw and C both feed Bc, so their setters announce "Bc" once the rebuild is done.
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


		private double bw3 = 0.8;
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

		/// <summary>
		/// Full width given to the U part: bw plus c on each side. With the initial values this is
		/// 1 + 2 × 0.05 = 1.1.
		/// </summary>
		public double Bc
		{
			get
			{
				return bw + 2 * c;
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
		/// Sum of the four heights listed here. With the initial values this is 0.5 + 0.05 + 0.05 +
		/// 0.15 = 0.75.
		/// </summary>
		public double H
		{
			get { return h2 + htf + hf2 + h3; }
		}


		/// <summary>
		/// Sets every field first and then rebuilds once. The parameter order matches the numeric
		/// constructors.
		/// </summary>
		public void SetDimensions(double bw, double bw2, double bw3, double h2, double htf, double hf, double hf2,
															 double c, double c2, double o,double h3)
		{
			this.bw = bw;
			this.bw2 = bw2;
			this.bw3 = bw3;

			this.h2 = h2;
			this.htf = htf;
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
			return FormType.CompositeBeamBox;
		}


		private void CreateGeometry()
		{
			GeometryChanged();
		}


		/// <summary>
		/// The constructor first builds fresh parts from the copied dimensions. The object
		/// initializer runs after it and replaces those parts with clones of this object's own
		/// parts.
		/// </summary>
		public override object Clone()
		{
			return new CompositeBeamBox(bw, bw2, bw3, h2, htf, hf, hf2, c, c2, o,h3)
			{
				CrossSection_1stPart = (IRegion2D)((ICloneable)CrossSection_1stPart).Clone(),
				CrossSection_2ndPart = (IRegion2D)((ICloneable)CrossSection_2ndPart).Clone()
			};
		}

		/// <summary>
		/// Both casts rely on the parts being of these exact types; otherwise bf1 or bf2 is null
		/// and BeginEdit throws. The box must be sized first, because the alignment below reads
		/// points from its rebuilt outline.
		/// </summary>
		protected override void GeometryChanged()
		{
			BeamShapeBox bf1 = CrossSection_1stPart as BeamShapeBox;
			BeamShapeRevU bf2 = CrossSection_2ndPart as BeamShapeRevU;
			
			bf1.BeginEdit();

			bf1.Bw = bw;
			bf1.Bw2 = bw2;
			bf1.Bw3 = bw3;
			bf1.H2 = h2;
			bf1.C = c;
			bf1.C2 = c2;
			bf1.Htf = htf;
			bf1.Hf = hf;
			bf1.Hf2 = hf2;
			bf1.O = o;
			
			bf1.EndEdit();

			bf2.BeginEdit();
			// The U gets height h3 and width Bc, with side thicknesses Tl and Tr equal to c. Tb =
			// h3 - c2, which with the initial values gives 0.15 - 0.05 = 0.10.
			bf2.H = h3;
			bf2.B = Bc;
			bf2.Tl = c ;
			bf2.Tr = c ;
			bf2.Tb = h3 - c2;
			bf2.EndEdit();

			// The end point of segment 8 of the box outline is taken as the join. This depends on
			// the segment order in which BeamShapeBox builds its outline.
			Point startPoint = (Point)bf2.Outline.StartPoint;
			Point joinPoint = (Point)bf1.Outline.Segments[8].EndPoint;
			var dx = startPoint - joinPoint;
			var diff = dx.Y;
			// Only the Y difference is applied, so the U keeps its horizontal position. For
			// example, a start point at y = 0 and a join at y = 0.7 give diff = -0.7 and a move of
			// (0, -0.7).
			Shapes.ShapeHelper.MoveRegion2D(bf2, new Vector(0, diff));

			// Runs last, once both parts have their final sizes and positions.
			this.RecalculateAllRegionsToCenterofGravity();
		}





	}
}
