/*
 * Result of updating a connection project, holding the connection data contract and an integer
 * result code.
 */
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Topology;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Connectivity;
using ConModeler.Data;
using SyneLin.OpenModel;
using BT = SyneLin.BimToConnections.Service;
using SyneLin.OpenModel.Loading;
using GALVENO.Geometry3D;

namespace SyneLin.BimToConnections.Service
{
    public class UpdateConnectionProjResult
    {
        public ConDataContract ConnectionData { get; set; }
        public int ResultCode { get; set; }
    }
}
