/*
 * Keeps fasteners, plates, welds and concrete blocks in dictionaries keyed by id, issues unique
 * ids for each kind, and creates plates, welds, concrete blocks, anchors and bolts. Every creation
 * method takes the id as an argument instead of drawing one itself.
 */
using System.Collections.Generic;

using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
	public interface IModelItemsRepository
	{
        int LastUniquePlateId { get; }

        int LastUniqueWeldId { get; }

        int LastConcreteBlockId { get; }

		int LastUniqueConnectorId { get; }

        IDictionary<int, IConnector> Fasteners { get; }

        IDictionary<int, IPlate> Plates { get; }

        IDictionary<int, IWeld> Welds { get; }

        IDictionary<int, IConcreteBlock> ConcreteBlocks { get; }

        int GetUniquePlateId();

        int GetUniqueWeldId();

        int GetUniqueConcreteBlockId();

        int GetUniqueConnectorId();

        IPlate CreatePlate(int pltId);

        /// <summary>
        /// Same as the plain overload, but the new plate takes its values from the source plate.
        /// </summary>
        IPlate CreatePlate(int pltId, IPlate source);

        IWeld CreateWeld(int weldId, IWeldable part1, IWeldable part2);

        /// <summary>
        /// Intermittent variant of CreateWeld with the same id and two weldable parts.
        /// </summary>
        IWeld CreateIntermittedWeld(int weldId, IWeldable part1, IWeldable part2);

        IWeld CreateAdaptedWeld(int weldId, WeldUpdateParam newWeldParam);

        /// <summary>
        /// Takes an operation id as well as the block id.
        /// </summary>
        IConcreteBlock ConcreteBlock(int blockId, int operationId);

		/// <summary>
		/// Places a single anchor at explicit x and y coordinates.
		/// </summary>
		IAnchor CreateAnchor(int id, IConnectorProperties connectorProperties, double x, double y);

        /// <summary>
        /// Overload that positions the anchor by two grid lines instead of coordinates; the bolt
        /// overloads below follow the same pattern.
        /// </summary>
        IAnchor CreateAnchor(int id, IConnectorProperties connectorProperties, IConnectorGridLine line1,
            IConnectorGridLine line2);

		IBolt CreateBolt(int id, IConnectorProperties connectorProperties, double x, double y);

        IBolt CreateBolt(int id, IConnectorProperties connectorProperties, IConnectorGridLine line1,
            IConnectorGridLine line2);
    }
}
