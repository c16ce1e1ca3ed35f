/*
 * Represents a diagram point placed from Origin along Direction scaled by Value, and interpolates
 * new nodes between two existing ones.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
	public class DiagramNode
	{
		public DiagramNode()
		{
			this.Origin = new Point3D();
			this.Direction = new Vector3D();
			this.Value = default(double);
			this.Lable = string.Empty;
		}

		public DiagramNode(IPoint3D origin, Vector3D direction, double value)
		{
			this.Origin = origin;
			this.Direction = direction;
			this.Value = value;
			this.Lable = string.Empty;
		}
		
		public IPoint3D Origin { get; set; }

		public Vector3D Direction { get; set; }

		public double RelDx { get; set; }

		/// <summary>
		/// Computed on each read. Example: origin (1,0,0), direction (0,0,2) and value 3 give
		/// (1,0,6).
		/// </summary>
		public IPoint3D Point { get { return Origin.Add(Direction * Value); } }
		
		public double Value { get; set; }

		public string Lable { get; set; }

		public static DiagramNode GetLinearNode(DiagramNode node1, DiagramNode node2, double newValue)
		{
			if (node1 == null || node2 == null)
			{
				return null;
			}

			// If both values are equal within tolerance, the parameter stays 1 and the direction
			// equals node2's. Example: values 2 and 6 with newValue 3 give (3−2)/(6−2) = 0.25.
			double parameter = 1;

			if (Extension.IsEqual(node2.Value, node1.Value) == false)
			{
				parameter = (newValue - node1.Value) / (node2.Value - node1.Value);
			}
			
			IPoint3D origin = GeomOperation.GetLinearPoint(node1.Origin, node2.Origin, parameter);
			if (origin == null)
			{
				return null;
			}

			Vector3D direction = node1.Direction + (node2.Direction - node1.Direction) * parameter;
			double value = newValue;

			return new DiagramNode(origin, direction, value);
		}
	}
}
