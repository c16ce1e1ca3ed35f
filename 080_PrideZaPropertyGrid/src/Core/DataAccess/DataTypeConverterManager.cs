/*
 * Resolves an object's data type by asking the registered converters in descending priority order
 * and taking the first non-null answer.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core.DataAccess
{
  internal class DataTypeConverterManager
  {
    private readonly List<(int Priority, IDataTypeConverter Converter)> _converters = new();

    internal void Register(IDataTypeConverter converter, int priority)
    {
      _converters.Add((priority, converter));
      _converters.Sort((x, y) => y.Priority.CompareTo(x.Priority));
    }

    internal DataType Convert(object obj)
    {
      foreach ((_, IDataTypeConverter converter) in _converters)
      {
        DataType dataType = converter.Convert(obj);

        if (dataType != null)
        {
          return dataType;
        }
      }

      // When every converter returns null, or none is registered, the lookup fails with an
      // ArgumentException that names the object and its runtime type.
      throw new ArgumentException($"Unable to obtain the data type, object: {obj}, type: {obj.GetType()}");
    }
  }
}
