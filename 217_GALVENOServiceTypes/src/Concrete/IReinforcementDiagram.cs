using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.ServiceTypes.Concrete
{
	/// <summary>
	/// Stress-strain diagram of reinforcement: the strain - stress polygon with its yield point and
	/// its maximum point in tension (X strain, Y stress) and the modulus of elasticity.
	/// </summary>
	public interface IReinforcementDiagram
	{
		IPolygon2D Diagram { get; }

		Point YieldPointTension { get; }

		Point MaxPointTension { get; }

		/// <summary>
		/// Modulus of elasticity.
		/// </summary>
		double E { get; }
	}
}
