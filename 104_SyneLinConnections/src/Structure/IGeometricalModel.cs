/*
 * Holds a substructure's connections, member models, point supports, nonconformity issues and the
 * shared item repository.
 */
using System.Collections.Generic;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IGeometricalModel
    {
        ICollection<IConnInSubstructModel> Connections { get; }

        ICollection<IMemberInSubstructureModel> MembersInSubstructure { get; }

        /// <summary>
        /// Connections are built from a structural connection point, and member models from a
        /// design member within a script context.
        /// </summary>
        IConnectionModel CreateConnection(IConnectionPoint cp);

        IMemberInSubstructureModel CreateContMemberModel(IScriptExecutionContext context, IDesignMemberInSubStructure dm);

        /// <summary>
        /// Looks up an existing member model by its design member id.
        /// </summary>
        IMemberInSubstructureModel GetMemberModel(int designMemberId);

        INonConformityIssues NonConformityIssues { get; }

        IModelItemsRepository Repository { get; }

        IList<IPointSupportNode> Supports { get; }
    }
}
