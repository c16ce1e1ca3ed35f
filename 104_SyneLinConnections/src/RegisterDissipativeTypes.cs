using SyneLin.Connections.Data;
using Unity;

namespace SyneLin.Connections
{
	/// <summary>
	/// Extension class to register unity dependency injection for dissipative item command data.
	/// </summary>
	public static class RegisterDissipativeTypes
	{
		/// <summary>
		/// Extensions to register dependency injection types.
		/// </summary>
		/// <param name="container">Container where register members.</param>
		public static void Register(IUnityContainer container)
		{
			// Every code resolves to the same DissipativeItemCommandData type; only the
			// registration name differs, so resolving by any of these id strings yields the same
			// implementation.
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemEcenCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemAmericanCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemAusCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemCanadaCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemRusCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemChnCommandId);
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemINDCommandId);
			// Names must be the string constants, not the Guid fields, because lookup is by these
			// exact strings; a code missing here cannot be resolved even though GetCommandGuid
			// returns a guid for it.
			container.RegisterType<ConnectionCmdData, DissipativeItemCommandData>(DissipativeCmdTypes.DissipativeItemHKGCommandId);
		}
	}
}
