/*
 * Builds the closed outline of a cross-section whose web, Tw wide and H tall, rises from the y = 0
 * edge between a left flange (Bfl by Tfl) and a right flange (Bfr by Tfr). Each property setter
 * and SetDimensions rebuild through GeometryChanged, which finds the centroid and places the eight
 * segment end points so the centroid sits at the origin. CreateGeometry must run first, because
 * GeometryChanged only moves segments that already exist.
 */
using GALVENO.DataModel;
using System.Windows;

namespace GALVENO.Geometry2D
{
	public class ShapeTAssymRev : Region2D
	{
		/// <summary>
		/// Default dimensions: the parameterless and bool constructors keep them, and initialize =
		/// true builds the outline from them.
		/// </summary>
		double h = 0.6;
		double bfl = 0.16, bfr = 0.18;
		double tfl = 0.16, tfr = 0.18;
		double tw = 0.16;

		public ShapeTAssymRev()
		{
			StartDeserialization();
		}

		public ShapeTAssymRev(bool initialize)
		{
			if (initialize)
				CreateGeometry();
		}

		public ShapeTAssymRev(double h, double bfl, double bfr, double tfl, double tfr, double tw)
		{
			this.h = h;
			this.bfl = bfl;
			this.bfr = bfr;
			this.tfl = tfl;
			this.tfr = tfr;
			this.tw = tw;

			CreateGeometry();
		}

		#region Properties

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
		public double Bfl
		{
			get { return bfl; }
			// Each setter rebuilds the whole outline, so several single assignments rebuild
			// several times, while SetDimensions assigns all six and rebuilds once.
			set
			{
				bfl = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
		public double Bfr
		{
			get { return bfr; }
			set
			{
				bfr = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
		public double Tw
		{
			get { return tw; }
			set
			{
				tw = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
		public double Tfr
		{
			get { return tfr; }
			set
			{
				tfr = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
		public double Tfl
		{
			get { return tfl; }
			set
			{
				tfl = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimal, 0)]
		[Interpolable]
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
		/// Reading always yields true, and assigning any value calls EndDeserialization.
		/// </summary>
		public bool EndOfDeserialization
		{
			get
			{
				return true;
			}
			set
			{
				EndDeserialization();
			}
		}

		#endregion

		public void SetDimensions(double h, double bfl, double bfr, double tfl, double tfr, double tw)
		{
			this.h = h;
			this.bfl = bfl;
			this.bfr = bfr;
			this.tfl = tfl;
			this.tfr = tfr;
			this.tw = tw;

			CreateGeometry();
		}

		protected override FormType GetFormType()
		{
			return FormType.General;
		}

		/// <summary>
		/// Adds eight line segments in order; GeometryChanged then reads them by index 0 to 7.
		/// </summary>
		void CreateGeometry()
		{
			Outline = new PolyLine2D(7);
			var segments = Outline.Segments;

			for (int i = 0; i < 8; i++)
				segments.Add(new LineSegment2D());

			GeometryChanged();
		}

		protected override void GeometryChanged()
		{
			if (IsEditing) return;

			//                             | 
			//      -        +-------+      v tfr
			//      |        | bfr   |      -  topRightT
			//      | tfl    |       | tfr
			//      v        +---+   +      y0
			//      -    `   |   |   |      ^
			//          |tw  |   |   |h     |
			//           `   |   |   |      |
			//            `  +---+   +      -
			//             ` |   | tfr      |      
			//      -        |   |          v
			//      |        |   |          - bottomRightT
			//      | tfl    |   |
			//      v        |   |          ^       
			//      -        |   |          | bottomLeftT
			//       `       |<->|<-        v
			//      | `     | x0|          -
			//      |<- bfl |<--|<-tw      -
			//         <--bfr+tw+bfr-->
			//

			// area of specimen
			double a0 = Bfl * Tfl;
			double a1 = Bfr * Tfr;
			double a2 = Tw * H;
			double a = a0 + a1 + a2;

			// first moment of an area about an line through bfl-tw-bfr
			double ly0 = a0 * (Tfl / 2);
			double ly1 = a1 * (Tfr / 2);
			double ly2 = a2 * (H / 2);
			double ly = ly0 + ly1 + ly2;

			// Centroid height above the base. With the defaults, a = 0.0256 + 0.0324 + 0.096 =
			// 0.154 and ly = 0.002048 + 0.002916 + 0.0288 = 0.033764, so y0 ≈ 0.219. If all three
			// areas are zero, a is zero and y0 is NaN.
			double y0 = ly / a;

			// first moment of an area about an line through tfl-tw-tfr
			double lx0 = a0 * (Bfl / 2);
			// The right flange begins after the left flange and the web, so its centre lies at Bfl
			// + Tw + Bfr / 2 from the left edge.
			double lx1 = a1 * (Bfl + Tw + (Bfr / 2));
			double lx2 = a2 * (Bfl + (Tw / 2));
			double lx = lx0 + lx1 + lx2;

			double x0 = lx / a;

			var segments = Outline.Segments;

			// Every point is shifted by (-x0, -y0). The path runs right along the base from the
			// bottom left corner, up around the right flange and the web, then down the left
			// flange back to the start.
			Outline.StartPoint = new Point(-x0, -y0);

			// bottom left
			segments[0].EndPoint = new Point(Bfl + Tw + Bfr - x0, -y0);
			segments[1].EndPoint = new Point(Bfl + Tw + Bfr - x0, Tfr - y0);
			segments[2].EndPoint = new Point(Bfl + Tw - x0, Tfr - y0);
			segments[3].EndPoint = new Point(Bfl + Tw - x0, -y0 + H);
			segments[4].EndPoint = new Point(Bfl - x0, H - y0);
			segments[5].EndPoint = new Point(Bfl - x0, Tfl - y0);
			segments[6].EndPoint = new Point(-x0, Tfl - y0);
			segments[7].EndPoint = new Point(-x0, -y0);
		}
	}
}
