/*
 * Describes an I-shaped beam cross-section whose top flange can overhang the web by different
 * amounts on each side, with sloped haunches at both flange joints, and rebuilds its closed
 * outline from ten dimensions. Setters, the ten-argument constructor and SetDimensions store
 * values and call GeometryChanged. GeometryChanged does nothing while IsEditing is true and
 * otherwise replaces Outline with fourteen line segments, then hands the shape to
 * ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings. Btf is computed rather than
 * stored, so the setters of Bw, Bwh, H, Btfl and Btfr also raise a change notification for Btf
 * when not editing.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D.Shapes;
using IdaComPoint2D = System.Windows.Point;
using System;
using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
	public class BeamShapeIHaunchChamferAssym : Region2D
	{
		private double bbf = 0.25;
		private double hbf = 0.18;
		private double hbfh = 0.03;
		private double bw = 0.16;
		private Double bwh = 0.05;
		private Double h = 0.8;
		private double htfh = 0.05;
		private double htf = 0.18;
		/// <summary>
		/// These are the top-flange lengths outside the two haunches, so the total top width is
		/// btfl + bwh + bw + bwh + btfr.
		/// </summary>
		private Double btfl = 0.1;
		private Double btfr = 0.2;

		public BeamShapeIHaunchChamferAssym()
		{
			this.StartDeserialization();
		}

		public BeamShapeIHaunchChamferAssym(bool initialize)
		{
			if (initialize)
			{
				this.CreateGeometry();
			}
		}

		/// <summary>
		/// Stores the ten dimensions in field order and builds the outline at once.
		/// </summary>
		public BeamShapeIHaunchChamferAssym(double bbf, double hbf, double hbfh, double bw, Double bwh, Double h, double htfh, double htf, Double btfl, Double btfr)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.bw = bw;
			this.bwh = bwh;
			this.h = h;
			this.htfh = htfh;
			this.htf = htf;
			this.btfl = btfl;
			this.btfr = btfr;
			this.CreateGeometry();
		}

		[Interpolable]
		public Double Bbf
		{
			get { return this.bbf; }
			set
			{
				this.bbf = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Hbf
		{
			get { return this.hbf; }
			set
			{
				this.hbf = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Hbfh
		{
			get { return this.hbfh; }
			set
			{
				this.hbfh = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Bw
		{
			get { return this.bw; }
			set
			{
				this.bw = value;
				this.GeometryChanged();
                // The Btf notification comes after the rebuild and is skipped while editing, the
                // same condition under which GeometryChanged does nothing. Listeners of Btf learn
                // of the change because bw is part of that sum.
                if (!this.IsEditing)
                {
                    this.OnPropertyChanged("Btf");
                }
			}
		}

		[Interpolable]
		public Double Bwh
		{
			get { return this.bwh; }
			set
			{
				this.bwh = value;
				this.GeometryChanged();
				if (!this.IsEditing)
				{
					this.OnPropertyChanged("Btf");
				}
			}
		}

		[Interpolable]
		public Double H
		{
			get { return h; }
			set
			{
				h = value;
				this.GeometryChanged();
				if (!this.IsEditing)
				{
					this.OnPropertyChanged("Btf");
				}
			}
		}

		[Interpolable]
		public Double Htfh
		{
			get { return this.htfh; }
			set
			{
				this.htfh = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Htf
		{
			get { return this.htf; }
			set
			{
				this.htf = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Btfl
		{
			get { return this.btfl; }
			set
			{
				this.btfl = value;
				this.GeometryChanged();
				if (!this.IsEditing)
				{
					this.OnPropertyChanged("Btf");
				}
			}
		}

		[Interpolable]
		public Double Btfr
		{
			get { return this.btfr; }
			set
			{
				this.btfr = value;
				this.GeometryChanged();
				if (!this.IsEditing)
				{
					this.OnPropertyChanged("Btf");
				}
			}
		}

		/// <summary>
		/// Total top-flange width, recomputed on every read: with the defaults, 0.1 + 0.2 + 0.16 +
		/// 0.05 + 0.05 = 0.56. It has no setter, so it changes only through Btfl, Btfr, Bw and Bwh.
		/// </summary>
		public Double Btf
		{
			get 
			{
				return btfl + btfr + bw + bwh + bwh;
			}
		}

		#region IEditableObjectEx Members

		/// <summary>
		/// The getter always returns true, and assigning any value only calls CancelEdit.
		/// </summary>
		public bool EndOfDeserialization
		{
			get
			{
				return true;
			}
			set
			{
				this.CancelEdit();
			}
		}

		/// <summary>
		/// Assigns the fields directly, so unlike the setters it raises no Btf notification. The
		/// rebuild through CreateGeometry is skipped while IsEditing is true.
		/// </summary>
		public void SetDimensions(double bbf, double hbf, double hbfh, double bw, Double bwh, Double h, double htfh, double htf, Double btfl, Double btfr)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.bw = bw;
			this.bwh = bwh;
			this.h = h;
			this.htfh = htfh;
			this.htf = htf;
			this.btfl = btfl;
			this.btfr = btfr;

			this.CreateGeometry();
		}

		protected override FormType GetFormType()
		{
			return FormType.BeamShapeIHaunchChamferAssym;
		}

		#endregion IEditableObjectEx Members

		private void CreateGeometry()
		{
			this.GeometryChanged();
		}

		protected override void GeometryChanged()
		{
			// While editing, the setters only store values and the previous outline is kept.
			if (this.IsEditing)
			{
				return;
			}
			else
			{
				//Outline--------------
				this.Outline = new PolyLine2D(14);
				IList<ISegment2D> segments = this.Outline.Segments;
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());

				// X grows to the right from the left tip of the top flange, and y is negative
				// downwards, so the top face lies on y = 0 and the base on y = -h.
				this.Outline.StartPoint = new IdaComPoint2D(0, 0);
				segments[0].EndPoint = new IdaComPoint2D(0, -this.htf); // 1
				segments[1].EndPoint = new IdaComPoint2D((this.btfl), -this.htf); //2 xx
				segments[2].EndPoint = new IdaComPoint2D((this.btfl +this.bwh), -this.htf - this.htfh); // 3 xx
				segments[3].EndPoint = new IdaComPoint2D((this.btfl + this.bwh), -this.h + this.hbfh + this.hbf); //4 xx
				// The bottom flange is centred on the web centre line, not on the overall width.
				// With the defaults the web spans x = 0.15 to 0.31 with its centre at 0.23, so the
				// flange spans 0.23 - 0.125 = 0.105 to 0.355.
				segments[4].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw/2-this.bbf/2), -this.h + this.hbf); //5 xx
				segments[5].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw/2 - this.bbf/2), -this.h); //6 xx
				segments[6].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw/2 + this.bbf/2), -this.h); //7 xx
				segments[7].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw/2 + this.bbf/2), -this.h + this.hbf); //8 xx
				segments[8].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw), -this.h + this.hbfh + this.hbf);//9 xx
				segments[9].EndPoint = new IdaComPoint2D((this.btfl + this.bwh + this.bw), -this.htf - this.htfh);//10 xx
				segments[10].EndPoint = new IdaComPoint2D(this.btfl + this.bwh + this.bw + this.bwh, -this.htf);//11 xx
				// The right edge lies at the same sum of widths as Btf, 0.56 by default.
				segments[11].EndPoint = new IdaComPoint2D(this.btfl + this.bwh + this.bw + this.bwh + this.btfr, -this.htf);//12
				segments[12].EndPoint = new IdaComPoint2D(this.btfl + this.bwh + this.bw + this.bwh + this.btfr, 0); // 13
				// Returns to StartPoint, closing the outline.
				segments[13].EndPoint = new IdaComPoint2D(0, 0); // 14

				Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
			}
		}
	}
}
