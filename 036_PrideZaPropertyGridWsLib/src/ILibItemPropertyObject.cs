/*
 * Exposes the unit of a library item property object.
 */
using SyneLin.Common;

namespace PrideZa.PropertyGrid.WsLib;

public interface ILibItemPropertyObject
{
		TypeUnit Unit { get; }
}
