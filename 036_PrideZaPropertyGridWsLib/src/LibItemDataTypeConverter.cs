/*
 * Maps LibItemWrapper instances to their LibItemDataType and returns null for any other object,
 * leaving it to other converters.
 */
using SyneLin.WsLib;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.WsLib;

public class LibItemDataTypeConverter : IDataTypeConverter
{
    public PrideZa.PropertyGrid.Common.DataType? Convert(object obj)
    {
        if (obj is not LibItemWrapper wrapper)
        {
            return null;
        }

        return LibItemDataType.From(wrapper);
    }
}
