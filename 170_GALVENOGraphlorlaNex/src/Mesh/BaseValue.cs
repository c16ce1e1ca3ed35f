using System;

namespace GALVENO.GraphlorlaNex.Mesh
{
	/* A value bound to an id. Ident identifies the value; PointValue offsets its Ident
	 * past node ids to keep the two disjoint.
	 */
	public abstract class BaseValue
	{
		public abstract int Ident { get; }

		public int Id { get; }

		public double Value { get; set; }

		/// <summary>
		/// Ident is derived from Id per subclass, so ids of nodes and points may overlap while
		/// their Idents do not.
		/// </summary>
		protected BaseValue(int id, double value)
		{
			Id = id;
			Value = value;
		}

		/* Copies the value, dispatched on its runtime type.
		 */
		public static BaseValue Create(BaseValue value)
		{
			switch (value)
			{
				case NodeValue node:
					return new NodeValue(node);
				case PointValue point:
					return new PointValue(point);
				default:
					throw new NotSupportedException("Unsoported data type");
			}
		}
	}

	public class NodeValue : BaseValue
	{
		public NodeValue(int id, double value) : base(id, value) {}

		public NodeValue(NodeValue value) : base(value.Id, value.Value) {}

		public override int Ident => Id;
	}

	public class PointValue : BaseValue
	{
		public PointValue(int id, double value) : base(id, value) {}

		public PointValue(PointValue value) : base(value.Id, value.Value) {}

		/// <summary>
		/// Offset by 2^30, so point Idents stay apart from node Idents as long as ids stay below
		/// that.
		/// </summary>
		public override int Ident => Id + 1073741824;
	}
}
