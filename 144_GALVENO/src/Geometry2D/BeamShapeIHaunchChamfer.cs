/*
 * Describes a symmetric I-shaped beam cross-section whose web meets each flange through a sloped
 * haunch, and rebuilds its closed outline from nine dimensions. The nine-argument constructor,
 * SetDimensions and every property setter store values and then call GeometryChanged, directly or
 * through CreateGeometry. GeometryChanged does nothing while IsEditing is true. Otherwise it
 * replaces Outline with fourteen line segments and hands the shape to
 * ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings. The default constructor starts
 * deserialization and builds no outline, and the bool constructor builds one only when given true.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D.Shapes;
using IdaComPoint2D = System.Windows.Point;
using System;
using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
	public class BeamShapeIHaunchChamfer : Region2D
	{
		/// <summary>
		/// All dimensions share one length unit because they are added together directly. The
		/// defaults give a section 0.45 wide and 0.8 deep, with a bottom flange 0.25 wide.
		/// </summary>
		private double bbf = 0.25;
		private double hbf = 0.18;
		private double hbfh = 0.03;
		private double bw = 0.16;
		private double h = 0.8;
		private double htfh = 0.03;
		private double htf = 0.18;
		private double btf = 0.45;
		private double bwh = 0.03;

		public BeamShapeIHaunchChamfer()
		{
			this.StartDeserialization();
		}

		public BeamShapeIHaunchChamfer(bool initialize)
		{
			if (initialize)
			{
				this.CreateGeometry();
			}
		}

		/// <summary>
		/// Stores the nine dimensions and builds the outline at once. The layout assumes btf &gt;=
		/// bw + 2*bwh; otherwise point 2 gets a negative x and lies left of the origin.
		/// </summary>
		public BeamShapeIHaunchChamfer(double bbf, double hbf, double hbfh, double bw, double h, double htfh, double htf, double btf, double bwh)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.bw = bw;
			this.h = h;
			this.htfh = htfh;
			this.htf = htf;
			this.btf = btf;
			this.bwh = bwh;
			this.CreateGeometry();
		}

		[Interpolable]
		public Double Bbf
		{
			get { return this.bbf; }
			// Each setter rebuilds the whole outline, so setting several properties in a row
			// rebuilds once per property unless editing is active.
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
		public Double Btf
		{
			get { return this.btf; }
			set
			{
				this.btf = value;
				this.GeometryChanged();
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
			}
		}

		#region IEditableObjectEx Members

		/// <summary>
		/// The getter always returns true, and assigning any value, true or false, only calls
		/// CancelEdit.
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
		/// Works like the nine-argument constructor on an existing object. CreateGeometry only
		/// forwards to GeometryChanged, so the rebuild is skipped while IsEditing is true.
		/// </summary>
		public void SetDimensions(double bbf, double hbf, double hbfh, double bw, double h, double htfh, double htf, double btf, double bwh)
		{
			this.bbf = bbf;
			this.hbf = hbf;
			this.hbfh = hbfh;
			this.bw = bw;
			this.h = h;
			this.htfh = htfh;
			this.htf = htf;
			this.btf = btf;
			this.bwh = bwh;

			this.CreateGeometry();
		}

		protected override FormType GetFormType()
		{
			return FormType.BeamShapeIHaunchChamfer;
		}

		#endregion IEditableObjectEx Members

		private void CreateGeometry()
		{
			this.GeometryChanged();
		}

		protected override void GeometryChanged()
		{
			// While editing, setters only store values, and the old outline stays until
			// GeometryChanged runs again outside editing.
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

				// The outline starts at the top-left corner of the top flange, runs down the left
				// side, across the bottom flange and back up the right side. Y is negative
				// downwards, so the top face lies on y = 0 and the base on y = -h.
				this.Outline.StartPoint = new IdaComPoint2D(0, 0);
				segments[0].EndPoint = new IdaComPoint2D(0, -this.htf); // 1
				// Points 2 and 11 are mirror images about x = btf/2. With the defaults, x = (0.45
				// - 0.06 - 0.16)/2 = 0.115 and 0.225 + 0.08 + 0.03 = 0.335 = 0.45 - 0.115. The
				// haunch then drops htfh to the web face at x = (0.45 - 0.16)/2 = 0.145.
				segments[1].EndPoint = new IdaComPoint2D((this.btf - 2 * this.bwh - this.bw) / 2, -this.htf); //2 xx
				segments[2].EndPoint = new IdaComPoint2D((this.btf - this.bw) / 2, -this.htf - this.htfh); // 3 xx
				// The web face ends hbf + hbfh above the base, at y = -0.8 + 0.18 + 0.03 = -0.59
				// by default. The next segment slopes out to the bottom flange edge at x = (0.45 -
				// 0.25)/2 = 0.1, y = -0.62.
				segments[3].EndPoint = new IdaComPoint2D((this.btf - this.bw) / 2, -this.h + this.hbf + this.hbfh); //4 xx
				segments[4].EndPoint = new IdaComPoint2D((this.btf - this.bbf) / 2, -this.h + this.hbf); //5 xx
				segments[5].EndPoint = new IdaComPoint2D((this.btf - this.bbf) / 2, -this.h); //6 xx
				segments[6].EndPoint = new IdaComPoint2D((this.btf / 2 + this.bbf / 2), -this.h); //7 xx
				segments[7].EndPoint = new IdaComPoint2D((this.btf / 2 + this.bbf / 2), -this.h + this.hbf); //8 xx
				segments[8].EndPoint = new IdaComPoint2D((this.btf / 2 + this.bw / 2), -this.h + this.hbf + this.hbfh);//9 xx
				segments[9].EndPoint = new IdaComPoint2D((this.btf / 2 + this.bw / 2), -this.htf - this.htfh);//10 xx
				segments[10].EndPoint = new IdaComPoint2D(this.btf / 2 + this.bw / 2 + this.bwh, -this.htf);//11 xx
				segments[11].EndPoint = new IdaComPoint2D(this.btf, -this.htf);//12
				segments[12].EndPoint = new IdaComPoint2D(btf, 0); // 13
				// The last segment returns to StartPoint, closing the outline.
				segments[13].EndPoint = new IdaComPoint2D(0, 0); // 14

				// Called only after all fourteen end points are set, so the helper receives the
				// finished outline.
				Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
			}
		}
	}
}
