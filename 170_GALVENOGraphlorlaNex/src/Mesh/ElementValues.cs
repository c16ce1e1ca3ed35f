/*
 * Holds the values attached to one mesh element and lets callers read them by slot index,
 * enumerate the non-null ones and update one by its Ident. ElementValues keeps node values in a
 * fixed four-slot array. ElementPolyValues keeps point values in an array that grows on indexed
 * writes, plus an optional center node. Both skip null slots when enumerating or searching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.GraphlorlaNex.Mesh
{
	// Per element value lists.
	public abstract class ElementValuesBase
	{
		public abstract BaseValue this[int inx] { get; set; }

		public abstract IEnumerable<BaseValue> AllValues { get; }

		public abstract void SetValue(int ident, double value);
	}

	public class ElementValues : ElementValuesBase
	{
		public IList<NodeValue> NodeValues { get; } = new NodeValue[4];

		public override BaseValue this[int inx]
		{
			// Reading past the last slot yields null instead of throwing.
			get => inx > this.NodeValues.Count - 1 ? (BaseValue)null : NodeValues[inx];
			// A value that is not a NodeValue is stored as null, and the array cannot grow, so
			// writing beyond slot 3 throws.
			set => NodeValues[inx] = value as NodeValue;
		}

		// NodeValues slots may stay null.
		public override IEnumerable<BaseValue> AllValues => this.NodeValues.Where(it => it != null);

		public override void SetValue(int ident, double value)
		{
			// Only the first match is updated; an unknown ident is ignored.
			var v = this.NodeValues.FirstOrDefault(it => it != null && it.Ident == ident);
			if (v != null)
				v.Value = value;
		}
	}

	public class ElementPolyValues : ElementValuesBase
	{
		PointValue[] pointValues = new PointValue[3];

		public NodeValue CenterNode { get; set; }
		
		public IList<PointValue> PointValues => pointValues;

		public ElementPolyValues()
		{
			// Number of points in value, the initial value is for the triangle.
			pointValues = new PointValue[3];
		}

		public ElementPolyValues(int numPoints)
		{
			// Number of points in value.
			pointValues = new PointValue[numPoints];
		}

		public override BaseValue this[int inx]
		{
			get => inx > this.PointValues.Count - 1 ? (BaseValue)null : PointValues[inx];
			set
			{
				// Grows the array so inx fits: inx 5 on three slots resizes it to six, leaving
				// slots 3 and 4 null.
				if (inx > this.PointValues.Count - 1)
					Array.Resize(ref pointValues, inx + 1);

				PointValues[inx] = value as PointValue;
			}
		}

		// PointValues slots may stay null.
		public override IEnumerable<BaseValue> AllValues =>
			this.PointValues.OfType<BaseValue>().Append(CenterNode).Where(it => it != null);

		public override void SetValue(int ident, double value)
		{
			// The center node is checked before the point values.
			if (this.CenterNode != null && this.CenterNode.Ident == ident)
			{
				this.CenterNode.Value = value;
				return;
			}

			var v = this.PointValues.FirstOrDefault(it => it != null && it.Ident == ident);
			if (v != null)
				v.Value = value;
		}
	}
}
