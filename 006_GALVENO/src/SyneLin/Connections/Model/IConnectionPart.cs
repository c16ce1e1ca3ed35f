using GALVENO.Geometry3D;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Interface supplying basic connection part interface.
    /// </summary>
    public interface IConnectionPart
    {
        /// <summary>
        /// Represents the unique identifer of the connection part
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Part's parameters in JSON serialized object
        /// </summary>
        object Parameters { get; set; } 

        /// <summary>
        /// Name of the connection part
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Marks whether the part takes part in the analysis. It can be set, so a part can stay in
        /// the model but be excluded.
        /// </summary>
        bool IsValidForAnalysis { get; set; }

        /// <summary>
        /// Id of the operation by which the part is created.
        /// operationId = 0 is connection temmplate; = 1 is connect operation
        /// </summary>
        int OperationId{ get; }
        /// <summary>
        /// DO NOT USE
        /// </summary>
        int OperationSubId { get; }
        /// <summary>
        /// Represents unique id of the connection part. Part with the same id watches to the same physical part of the the finite element model (e.g plate).
        /// </summary>
        int UniqueId { get; set; }
    }
}
