/*
 * Creates the parts of a connection model: beams, plates, welds, beam segment stubs, fastener
 * grids, contacts, work planes, concrete blocks and dissipative zones. Every creation method
 * except AdaptConnectorGrid takes a script execution context. The factory also exposes the item
 * repository it works against and the last dissipative zone id.
 */
using System.Windows;

using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;

namespace SyneLin.Connections.Model
{
	public interface IConnectionFactory
	{
		IModelItemsRepository Repository { get; }

        int LastDissipativeZoneId { get; }

        IConnectedBeam CreateConnectedBeam(IScriptExecutionContext context);

		IPlate CreatePlate(IScriptExecutionContext context);

        /// <summary>
        /// Overload that builds the new plate from an existing source plate rather than from
        /// defaults.
        /// </summary>
        IPlate CreatePlate(IScriptExecutionContext context, IPlate source);

        IWeld CreateWeld(IScriptExecutionContext context, IWeldable part1, IWeldable part2, IWeldDataParam weldParameters);

        IWeld CreateAdaptedWeld(IScriptExecutionContext context, WeldUpdateParam newWeldParam);

        IBeamSegmentStub CreateBeamSegmentStub(IScriptExecutionContext context, IConnectedBeam beam);

        /// <summary>
        /// The main plate parameter is optional and defaults to null, so callers may build a bolt
        /// grid from the region alone.
        /// </summary>
        IFastenerGrid CreateBoltsGrid(IScriptExecutionContext context, IConnectorGridParam connectorGridParam, IRegion2D region, IPlate mainPlate = null);

		IFastenerGrid CreateAnchorsGrid(IScriptExecutionContext context, IConnectorGridParam connectorGridParam, IRegion2D region);

        /// <summary>
        /// Places connectors around a point on the main plate, using the anchoring LCS, a symmetry
        /// flag and the fastener type.
        /// </summary>
        IFastenerGrid CreateConnectorsAroundPoint(IScriptExecutionContext context, IPlate mainPlate, IConnectorGridParam connectorGridParam,
            IMatrix44 anchoringLcs, bool isSymetrical, Fastener type);

        IContact CreateContact(IScriptExecutionContext context, IConnectorGridParam connectorGridParam, IMatrix44 lcs);

        /// <summary>
        /// Unlike the bolt and anchor grids, this one is positioned by an LCS and offset by the
        /// shift rectangle instead of a 2D region.
        /// </summary>
        IFastenerGrid CreateFastenersGrid(IScriptExecutionContext context, IConnectorGridParam connectorGridParam, IMatrix44 lcs, Fastener type, Rect shift);

        /// <summary>
        /// Takes no context and returns nothing; it changes the given grid in place, and the grid
        /// parameter may be omitted.
        /// </summary>
        void AdaptConnectorGrid(IFastenerGrid connectorGrid, BoltGridEditorData editorData, IConnectorGridParam param = null);

		IWorkPlane CreateWorkPlane(IScriptExecutionContext context);

		IConcreteBlock CreateConcreteBlock(IScriptExecutionContext context);

		IDissipativeZone CreateDissipativeZone(IScriptExecutionContext context);
    }
}
