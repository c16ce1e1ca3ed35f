/*
 * Turns pre-design input and a pre-design type into design data.
 */
using SyneLin.Connections.Data;

namespace SyneLin.Connections.PDesign
{
    public interface IPDStrategy
    {
        IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType);
    }
}
