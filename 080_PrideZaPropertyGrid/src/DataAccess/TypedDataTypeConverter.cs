/*
 * Maps an object to a TypedDataType of its runtime type. A null object is rejected by
 * Ensure.NotNull in From.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.DataAccess;

public class TypedDataTypeConverter : IDataTypeConverter
{
    public DataType Convert(object obj)
    {
        return TypedDataType.From(obj);
    }
}
