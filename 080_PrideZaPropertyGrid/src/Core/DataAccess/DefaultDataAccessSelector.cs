/*
 * Keeps data accessors in registration order and returns those whose CanHandle accepts a given
 * type.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.Core.DataAccess
{
  internal class DefaultDataAccessSelector : IDataAccessSelector
  {
    private readonly List<IDataAccess> _dataAccesses = new();

    internal void Register(IDataAccess dataAccess)
    {
      _dataAccesses.Add(dataAccess);
    }

    public IEnumerable<IDataAccess> Get(DataType type)
    {
      // The query is lazy: CanHandle runs only when the result is enumerated.
      return _dataAccesses.Where(x => x.CanHandle(type));
    }
  }
}
