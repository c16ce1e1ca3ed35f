using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// What a connection command gets from the script that runs it: the project's settings for
	/// arcs, openings and member lengths, its materials, the identity of the running operation, and
	/// the way to create members and run other commands.
	/// </summary>
	public interface IScriptExecutionContext
	{
		/// <summary>Number of the active material; -1 when none is active.</summary>
		int ActiveMaterialNumber { get; }

		/// <summary>Division of arcs of cross-sections other than pipes.</summary>
		int AngleOfDivision { get; }

		/// <summary>Number of triangle fans of a full circle of a pipe.</summary>
		int AngleOfTriangleFansRotation { get; }

		/// <summary>Diameter whose arc length sets the fan size of pipes; 0 uses the fan count alone.</summary>
		double Diameter { get; }

		/// <summary>Division of openings in circular tubes.</summary>
		int DivisionCylindricalTubes { get; }

		/// <summary>Division of openings in rectangular tubes.</summary>
		int DivisionRectangularTube { get; }

		/// <summary>Default eccentricity of new members.</summary>
		double DefaultEccentricity { get; }

		/// <summary>Default length of connected members; 0 means one taken from the cross-section.</summary>
		double DefaultLength { get; }

		/// <summary>Extension ratio of rolled hollow sections.</summary>
		double ExtensionFlatRatio { get; }

		/// <summary>Extension ratio of other sections.</summary>
		double ExtensionRatio { get; }

		/// <summary>Id of the operation being run.</summary>
		int OperationId { get; }

		/// <summary>Sub-id within the operation being run.</summary>
		int OperationSubId { get; }

		/// <summary>Coordinate system of the connection.</summary>
		IMatrix44 CoordSystem { get; }

		/// <summary>Material of the given number.</summary>
		IMaterial GetMaterial(int materialNumber);

		/// <summary>Material of the given name.</summary>
		IMaterial GetMaterial(string name);

		/// <summary>Material of the given name.</summary>
		IMaterial GetMaterialByName(string name);

		/// <summary>Material of the given name, or null.</summary>
		IMaterial FindMaterial(string name);

		/// <summary>Material of the given name, else the one named by defaultName.</summary>
		IMaterial FindMaterialOrDefault(string name, string defaultName);

		/// <summary>Runs the command that the parameter belongs to on the model.</summary>
		object ExecuteCommand(object param, IConnectionModel model);
	}
}
