using GALVENO.Common;
using System.Collections.Generic;

using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Represents connection of the beams
	/// </summary>
	public partial interface IConnectionModel
	{
		/// <summary>
		/// Creates the model's items and holds the id repository used for them.
		/// </summary>
		IConnectionFactory Factory { get; }

        /// <summary>
        /// Script that builds the model from its parameters.
        /// </summary>
        string ActionScript { get; }

		/// <summary>
		/// Beam parameters keyed by integer id; values are untyped, so callers must cast them.
		/// </summary>
		IDictionary<int, object> BeamParameters { get; }

        /// <summary>
        /// Model parameters keyed by integer id; values are untyped as well.
        /// </summary>
        IDictionary<int, object> Parameters { get; }

        /// <summary>
        /// Name of the model
        /// </summary>
		string Name { get; set; }

		/// <summary>
		/// Node Id - The parameter has to be faster then gotten from parameters!
		/// </summary>
		int NodeId { get; }

        /// <summary>
        /// Complete collection of the beams available in the model
        /// </summary>
        IDictionary<int, IConnectedBeam> Beams { get; }

		/// <summary>
		/// Collection of all the parts of the model - Assemblies and Parts
		/// </summary>
		IDictionary<int, IConnectionPart> Parts { get; }

        /// <summary>
        /// Welds keyed by weld id; internal welds of assemblies are held in those assemblies.
        /// </summary>
        IDictionary<int, IWeld> Welds { get; }
        /// <summary>
        /// Connector grids keyed by id; each grid owns its connectors.
        /// </summary>
        IDictionary<int, IFastenerGrid> ConnectorGrids { get; }
		/// <summary>
		/// Work planes keyed by id.
		/// </summary>
		IDictionary<int, IWorkPlane> WorkPlanes { get; }
		/// <summary>
		/// Concrete blocks keyed by id.
		/// </summary>
		IDictionary<int, IConcreteBlock> ConcreteBlocks { get; }

        /// <summary>
        /// Gets plates from all assemblies and standalones
        /// </summary>
        IDictionary<int, IPlate> AllPlates { get; }

        /// <summary>
        /// Gets all connectors of all connectionTypes connectors always have pointer to their parents
        /// </summary>
        IDictionary<int, IConnector> AllConnectors { get; } 

		/// <summary>
		/// Dissipative zones keyed by id.
		/// </summary>
		IDictionary<int, IDissipativeZone> DissipativeZones { get; }

        /// <summary>
        /// Adds a part to Parts under the given id; behaviour when the id already exists depends on
        /// the implementation.
        /// </summary>
        void AddPart(int id, IConnectionPart part);

        /// <summary>
        /// Method that adds new BeamSegment in the model with an id 
        /// </summary>
        /// <param name="id">Id of the BeamSegment</param>
        /// <param name="beam">New BeamSegment to add to the model</param>
        void AddBeamSegment(int id, IConnectedBeam beam);

        /// <summary>
        /// Adds a work plane under the given id.
        /// </summary>
        void AddWorkPlane(int id, IWorkPlane workPlane);

        void AddConcreteBlock(int id, IConcreteBlock block);

        void AddDissipativeZone(int id, IDissipativeZone zone);

        /// <summary>
        /// Gets the plate of the connectionModel that has specific Id
        /// </summary>
        /// <param name="plateId">Id of the plate</param>
        /// <returns>Returns plate for specific Id</returns>
        IPlate GetPlate(int plateId);

        /// <summary>
        /// Get a beam segment according to its id
        /// </summary>
        /// <param name="beamId">Beam segment Id</param>
        /// <returns>The beam Segment</returns>
        IConnectedBeam GetBeam(int beamId);

		/// <summary>
		/// Returns the connected beam segment by operation Id or null if not found.
		/// </summary>
		/// <param name="operationId">OperationId of searched beam segment.</param>
		/// <returns>The beam Segment or null if not found</returns>
		IConnectedBeam BeamByOperationId(int operationId);

        /// <summary>
        /// Returns the beam that has the given name.
        /// </summary>
        IConnectedBeam GetBeamByName(string name);

        /// <summary>
        /// Several parts may share one operation id, so this returns all of them.
        /// </summary>
        IEnumerable<IConnectionPart> PartsByOperationId(int operationId);

		/// <summary>
		/// Returns one part for the operation id; use PartsByOperationId when more than one can
		/// match.
		/// </summary>
		IConnectionPart PartByOperationId(int id);

		/// <summary>
		/// The partCode narrows the match when one operation created several parts.
		/// </summary>
		IConnectionPart PartByOperationId(uint operationId, uint partCode);

        /// <summary>
        /// Method that get a connection part according to its name, if exists
        /// </summary>
        /// <param name="name">Connection part name</param>
        /// <returns>The connection part</returns>
        IConnectionPart GetPartByName(string name, uint partCode);

        /// <summary>
        /// Gets the 3D bounding of all parts. Important! Works only with
        /// global units!!!!
        /// </summary>
        /// <returns>3D Bounding box that contains all parts in the model</returns>
        BoundingBox3D GetAllPartsBoundingBox();

        /// <summary>
        /// Method that returns the main beam segment of the model
        /// </summary>
        /// <returns>The main beam segment</returns>
        IConnectedBeam GetMainBeamSegment();
        /// <summary>
        /// Returns the work plane created by the given operation.
        /// </summary>
        IWorkPlane WorkPlaneByOperationId(int operationId);
        /// <summary>
        /// Returns the concrete block created by the given operation.
        /// </summary>
        IConcreteBlock ConcreteBlockByOperationId(int operationId);
    }
}
