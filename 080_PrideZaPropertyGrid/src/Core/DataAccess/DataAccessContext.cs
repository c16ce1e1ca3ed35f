/*
 * Builds the context passed to data access code from a state, a change scope, a data access
 * service and an initialization flag; WithState produces copies that differ only in state.
 */
namespace PrideZa.PropertyGrid.Core.DataAccess;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

internal class DataAccessContext : PropertyServiceContext, IDataAccessContext
{
    public bool IsInitialization
    {
        get;
    }

    internal static DataAccessContext Create(State state, DataAccessManager dataAccessManager, bool interceptorSetup = false)
    {
        // The service and the context refer to each other, so the service is created first and
        // gets the context afterwards through SetContext.
        var dataAccessService = new DataAccessService(dataAccessManager);
        var scope = new PropertyChangeScope();

        var context = new DataAccessContext(state, scope, dataAccessService, interceptorSetup);
        dataAccessService.SetContext(context);
        return context;
    }

    internal DataAccessContext(State state, IPropertyChangeScope scope, IDataAccessService dataAccessService, bool isInitialization)
        : base(state, scope, dataAccessService)
    {
        IsInitialization = isInitialization;
    }

    public DataAccessContext WithState(State state)
    {
        return new DataAccessContext(state, Scope, DataAccessService, IsInitialization);
    }
}
