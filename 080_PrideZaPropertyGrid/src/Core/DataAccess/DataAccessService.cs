/*
 * Checks arguments and forwards property reads, listings and writes to the data access manager.
 * Each call supplies the context most recently given to SetContext.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core.DataAccess
{
  internal class DataAccessService : IDataAccessService
  {
    private IDataAccessContext _dataAccessContext;
    private readonly DataAccessManager _dataAccessManager;

    internal DataAccessService(DataAccessManager dataAccessManager)
    {
      _dataAccessManager = dataAccessManager;
    }

    /// <summary>
    /// The context is kept as plain state and passed along unchanged. Calls made before it is set
    /// hand a null context to the manager.
    /// </summary>
    internal void SetContext(IDataAccessContext dataAccessContext)
    {
      _dataAccessContext = dataAccessContext;
    }

    public object Get(object instance, Property property)
    {
      Ensure.NotNull(instance, nameof(instance));
      Ensure.NotNull(property, nameof(property));

      return _dataAccessManager.Get(_dataAccessContext, instance, property);
    }

    public IReadOnlyCollection<Property> List(DataType type)
    {
      Ensure.NotNull(type, nameof(type));

      return _dataAccessManager.List(_dataAccessContext, type);
    }

    public SetResult Set(object instance, Property property, object value)
    {
      // Only instance and property are checked, so a null value is passed through to the manager.
      Ensure.NotNull(instance, nameof(instance));
      Ensure.NotNull(property, nameof(property));

      return _dataAccessManager.Set(_dataAccessContext, instance, property, value);
    }
  }
}
