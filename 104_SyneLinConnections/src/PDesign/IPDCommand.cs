/*
 * Runs pre-design on a connection model from input, settings and a pre-design type, returning
 * design data.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.PDesign
{
    public interface IPDCommand
    {
       IPDDesignData ExecutePreDesign( IConnectionModel connectionModel, IPDInput pDinput, GALVENO.ApplicationSettings.PreDesign.IPDSettings pDSettings, PreDesignType preDesignType );
    }
}
