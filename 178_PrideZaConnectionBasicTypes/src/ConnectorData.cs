/*
 * Holds plain data passed between connection analysis and the checks: connector grids, bolt
 * coordinate systems, per-load-case forces and bearing geometry, concrete block stresses and base
 * plate shear. The types have no logic, and most collections are keyed by integer IDs.
 */
using SyneLin.Connections.Model;
using GALVENO.Geometry3D;
using CI.Maths;
using GALVENO.Units;
using PrideZa.ConnectionBasicTypes;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;

namespace PrideZa.ConnectionBasicTypes
{
    public class ConnectorData : IConnectorData
    {
        public IEnumerable<IOpenConnectorGrid> Grids { get; set; }
        public IEnumerable<IOpenAnchorGrid> AnchorGrids { get; set; }
        public IEnumerable<IOpenPinGrid> PinGrids { get; set; }
        /// <summary>
        /// A grid list kept apart from Grids for bolts and preloaded bolts together.
        /// </summary>
        public IEnumerable<IOpenConnectorGrid> BoltsAndPreloadedBoltsGrids { get; set; }

        /// <summary>
        /// Gets or sets bolts local coordinate system.
        /// </summary>
        public IDictionary<int, IMatrix44> BoltsLCS { get; set; }

        /// <summary>
        /// Gets or sets filler plates.
        /// </summary>
        public IList<int> FillerPlates { get; set; }

        public IEnumerable<IConnector> ConnectorsInBending { get; set; }
    }

    public class ConnectorLoadData
    {
        /// <summary>
        /// Every collection in this class starts null and must be assigned before use.
        /// </summary>
        public IDictionary<int, BoltInternalForces> BoltInternalForcesLoadCases { get; set; }
        public IDictionary<int, PinInternalForces> PinAllInternalForcesLoadCases { get; set; }
        public IDictionary<int, BearingGeometryData> BearingGeometryDataByLoadCaseID { get; set; }
        /// <summary>
        /// Two levels of int keys, each ending in a list of EN bearing geometries.
        /// </summary>
        public IDictionary<int, Dictionary<int, IList<BearingGeometryDataEN>>> BearingGeometryDataENByLoadCaseID { get; set; }
        public IDictionary<int, string> LoadCases { get; set; }
        public IDictionary<int, ConcreteBlocksStressData> ConcreteBlocksStressDataLoadCases { get; set; }
        public IDictionary<int, BasePlateShearData> BasePlateShearDataLoadCases { get; set; }
        public bool IsHorizontalTying { get; set; }
    }

    public class BearingGeometryData
    {
        /// <summary>
        /// Both maps start empty rather than null, so entries can be added directly.
        /// </summary>
        public IDictionary<int, IList<double>> EdgeDistancesByBoltID { get; set; } = new Dictionary<int, IList<double>>();
        public IDictionary<int, IList<double>> InternalDistancesByBoltID { get; set; } = new Dictionary<int, IList<double>>();
    }

    /// <summary>
    /// Subclasses Dictionary only to give the map a named type; no members are added.
    /// </summary>
    public class ConcreteBlocksStressData : Dictionary<int, ConcreteBlockStressData>
    {
    }

    public class ConcreteBlockStressData
    {
        public double NormalForceResultant { get; set; }
        public double StressArea { get; set; }
        public double SupportingArea { get; set; }
        public double AdditionalBearingWidth { get; set; }
        public System.Windows.Media.Media3D.Point3D CompressionCenter { get; set; }

        public IList<IRegion2D> SupportingRegions { get; set; }
        public IDictionary<int, IList<Path2D>> AeffShapes { get; set; }
    }
    /// <summary>
    /// Another named Dictionary type, holding one 3D vector per int key.
    /// </summary>
    public class BasePlateShearData : Dictionary<int, GALVENO.Geometry3D.Vector3D> 
    {        
    
    }

    public class BearingGeometryDataEN
    {
        public IOpenPlate RelatedPlate { get; set; }
        public double BoltEdgeDist_e1 { get; set; }
        public double BoltEdgeDist_e2 { get; set; }
        public double BoltInterDist_p1 { get; set; }
        public double BoltInterDist_p2 { get; set; }

        /// <summary>
        /// The related plate is the only constructor argument; the four distances stay zero until
        /// set.
        /// </summary>
        public BearingGeometryDataEN(IOpenPlate relatedPlate)
        {
            RelatedPlate = relatedPlate;
        }
    }
}
