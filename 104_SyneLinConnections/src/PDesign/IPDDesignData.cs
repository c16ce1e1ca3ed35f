/*
 * Holds the array of connection command data that pre-design returns.
 */
using SyneLin.Connections.Data;

namespace SyneLin.Connections.PDesign
{
    public interface IPDDesignData
    {
        IConnectionCmdData[] ConnectionCmdDatas { get; set; }
    }
}
