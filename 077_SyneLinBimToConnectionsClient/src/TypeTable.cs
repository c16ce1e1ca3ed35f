/*
 * Empty subclass used as the type-table generic argument of the data recorder.
 */
using SyneLin.BimToConnections.Service;
using SyneLin.Common;
using SyneLin.WsBase;
using SyneLin.WsLib;

namespace SyneLin.BimToConnections.Client
{
    public class TypeTable : WsDataRecorderTypeTable
    {
    }
}
