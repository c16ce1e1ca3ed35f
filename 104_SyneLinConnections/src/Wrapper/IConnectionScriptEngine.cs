using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The engine that runs a connection's operations for the parameter wrappers: it resolves the
	/// references their data holds, knows the wrappers made in it and builds the connectors'
	/// properties.
	/// </summary>
	public interface IConnectionScriptEngine
	{
		/// <summary>
		/// Builds connector (bolt, anchor) properties from a fastening's or anchoring's data.
		/// </summary>
		IUpdateConnectorProperties UpdateConnectorProperties { get; }

		/// <summary>
		/// The model object (member, plate, part ...) a reference stands for, null if none.
		/// </summary>
		object EvaluateValue(string reference);

		/// <summary>
		/// Makes a parameter wrapper known to the engine.
		/// </summary>
		void AddParamWrap(object paramWrapper);
	}

	/// <summary>
	/// Builds connector properties from a fastening's or anchoring's data.
	/// </summary>
	public interface IUpdateConnectorProperties
	{
		IConnectorProperties ConstructConnectorProperties(object data);
	}
}
