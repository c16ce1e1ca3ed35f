/*
 * Describes a rectangle with a rectangular notch cut up from its base, an inverted U, and rebuilds
 * it as an eight-segment closed outline from height, width and three wall thicknesses. The
 * setters, SetDimensions and the five-argument constructor store values and call GeometryChanged.
 * GeometryChanged does nothing while IsEditing is true and otherwise replaces Outline, then hands
 * the shape to ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings. The default
 * constructor starts deserialization without building an outline.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D.Shapes;
using IdaComPoint2D = System.Windows.Point;
using System;
using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
	public class BeamShapeRevU : Region2D
	{
		/// <summary>
		/// The defaults give a section 0.8 wide and 0.6 high with walls 0.2 thick, leaving a notch
		/// 0.4 wide and 0.4 high. The notch closes only if tl + tr &lt; b and tb &lt; h.
		/// </summary>
		private double h = 0.6;
		private double b = 0.8;
		private double tl = 0.2;
		private double tr = 0.2;
		private double tb = 0.2;

		public BeamShapeRevU()
		{
			this.StartDeserialization();
		}

		public BeamShapeRevU(bool initialize)
		{
			if (initialize)
			{
				this.CreateGeometry();
			}
		}

		public BeamShapeRevU(double h, double b, double tl, double tr, double tb)
		{
			this.h = h;
			this.b = b;
			this.tl = tl;
			this.tr = tr;
			this.tb = tb;
			this.CreateGeometry();
		}

		[Interpolable]
		public Double H
		{
			get { return this.h; }
			set
			{
				this.h = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double B
		{
			get { return this.b; }
			set
			{
				this.b = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Tl
		{
			get { return this.tl; }
			set
			{
				this.tl = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Tr
		{
			get { return this.tr; }
			set
			{
				this.tr = value;
				this.GeometryChanged();
			}
		}

		[Interpolable]
		public Double Tb
		{
			get { return this.tb; }
			set
			{
				this.tb = value;
				this.GeometryChanged();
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
		/// Takes the same parameter order as the five-argument constructor. The rebuild through
		/// CreateGeometry is skipped while IsEditing is true.
		/// </summary>
		public void SetDimensions(double h, double b, double tl, double tr, double tb)
		{
			this.h = h;
			this.b = b;
			this.tl = tl;
			this.tr = tr;
			this.tb = tb;

			this.CreateGeometry();
		}

		protected override FormType GetFormType()
		{
			return FormType.BeamShapeRevU;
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
				this.Outline = new PolyLine2D(8);
				IList<ISegment2D> segments = this.Outline.Segments;
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());

				// From the bottom-left corner the outline runs along the base of the left leg, up
				// the inside of the notch to y = h - tb, across to x = b - tr, down to the base,
				// then round the outer right, top and left sides. With the defaults the notch
				// spans x = 0.2 to 0.6 and y = 0 to 0.4.
				this.Outline.StartPoint = new IdaComPoint2D(0, 0);
				segments[0].EndPoint = new IdaComPoint2D(this.tl, 0);
				segments[1].EndPoint = new IdaComPoint2D(this.tl, this.h - this.tb);
				segments[2].EndPoint = new IdaComPoint2D(this.b - this.tr, this.h - this.tb);
				segments[3].EndPoint = new IdaComPoint2D(this.b - this.tr, 0);
				segments[4].EndPoint = new IdaComPoint2D(this.b, 0);
				segments[5].EndPoint = new IdaComPoint2D(this.b, this.h);
				segments[6].EndPoint = new IdaComPoint2D(0, this.h);
				segments[7].EndPoint = new IdaComPoint2D(0, 0);
				// Called only after all eight end points are set, so the helper receives the
				// finished outline.
				Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
			}
		}
	}
}
