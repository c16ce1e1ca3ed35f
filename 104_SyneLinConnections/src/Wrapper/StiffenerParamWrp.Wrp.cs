/*
 * Holds the lazily filled caches for the beam, reference beam and reference part lookups, plus the
 * weld wrapper; null means not yet resolved.
 */
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	public partial class StiffenerParamWrp : ConnectionParamWrapper<StiffenerData> , IStiffenerParam , IConnectionPartData
	{
		#region Fields.

		private SyneLin.Connections.Model.IConnectedBeam member = null;
		private SyneLin.Connections.Model.IConnectedBeam referenceMember = null;
		private IWeldDataParam weld;
		private SyneLin.Connections.Model.IConnectionPart referenceEntity = null;
		#endregion
    }
}
