/*
 * Holds values sampled along a base polyline for a 3D diagram, with display settings such as
 * scale, offset, unit conversion and rotation. It computes the local coordinate system at a
 * relative position on that line. Its IModelItem members return fixed values or do nothing.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace SyneLin.ConnectionPresenter
{
	public class Diagram3DDataVM : IModelItem, IComparable
	{
		public Diagram3DDataVM()
		{
		}

		/// <summary>
		/// Each entry pairs an x position with the value plotted there.
		/// </summary>
		public IList<ValueOnXPosition> Values { get; set; }

		public IPolyLine3D BaseLineGeometry { get; set; }

		public bool PrintLabelForMinExtreme { get; set; }

		public bool PrintLabelForMaxExtreme { get; set; }

		public IValueConverter UnitConverter { get; set; }

		public object UnitConverterParameter { get; set; }

		public double Offset { get; set; }

		public double Scale { get; set; }

		public IMatrix44 SingleLCS { get; set; }

		public double Rotation { get; set; }

		public IMatrix44 GetLCS(double xRelPosition)
		{
			double extPos = 0;
			int segmentIndex = 0;
			// Finds the segment containing the relative position; extPos and segmentIndex receive
			// the location within that segment.
			ISegment3D refLineSegment = GeomOperation.GetSegmentAtPosition(BaseLineGeometry, xRelPosition, ref extPos, ref segmentIndex);

			if (refLineSegment == null)
			{
				return null;
			}

			IMatrix44 refTransformation = GeomOperation.GetTransformation(refLineSegment, extPos);

			// When SingleLCS is set, every position shares its orientation and takes only the
			// origin from the base line; the copy keeps SingleLCS itself unchanged.
			if (SingleLCS != null)
			{
				IMatrix44 ret = new Matrix44(SingleLCS);

				ret.Origin = refTransformation.Origin;
				ret.Rotate(Rotation, ret.AxisX);

				return ret;
			}

			// Otherwise the segment's own transformation is rotated by Rotation about its X axis.
			refTransformation.Rotate(Rotation, refTransformation.AxisX);

			return refTransformation;
		}

		public double GetMaxValue()
		{
			// Max and Min throw on an empty Values list.
			return Values.Max(x => x.Value);
		}

		public double GetMinValue()
		{
			return Values.Min(x => x.Value);
		}

		public Guid ContainerID
		{
			get { return Guid.Empty; }
		}

		public int Id { get; set; }

		public string Name
		{
			get { return string.Empty; }
			set { }
		}

		public void Modify()
		{
		}

		public void NotifyAllChanges()
		{
		}

		public int CompareTo(object obj)
		{
			// Every instance compares equal to any object.
			return 0;
		}

		public struct ValueOnXPosition
		{
			public double XPos;
			public double Value;
		}
	}
}
