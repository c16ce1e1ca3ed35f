using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using PrideZa.Store.States;
using System.Collections.Generic;

namespace PrideZa.Store.Services
{
    /// <summary>
    /// Decides which connection points may join a group and checks groups against their
    /// constraints.
    /// </summary>
    public interface IConGroupValidationService
    {
        /// <summary>
        /// For each combination of <see cref="ConGroup"/>'s constraints and
        /// <see cref="ConnectionPoint"/>'s status:
        /// <returns>
        ///     <para><c>New -> Accept</c></para>
        ///     <para><c>Candidate -> Accept</c></para>
        ///     <para><c>Changed -> Accept</c></para>
        ///     <para><c>Current -> Reject</c></para>
        ///     <para><c>Incomplete -> Reject</c></para>
        ///     <para><c>Unchanged -> Reject</c></para>
        ///     <para><c>Design -> !?</c></para>
        /// </returns>
        /// </summary>
        CanBeInGroupValidationResult CanBeAssignedToGroup(IEnumerable<IConnectionPoint> connectionPoints, ConnectionsState connectionsState);

        /// <summary>
        /// Validates a connection group by its constraints
        /// </summary>
        /// <param name="conGroupState"><see cref="ConGroupState"/> for validation</param>
        /// <param name="validationOptions"><see cref="ConGroupValidationOptions"/> validation preferences</param>
        ConGroupValidationResult ValidateGroup(ConGroupState conGroupState, ConGroupValidationOptions validationOptions = null);
    }
}
