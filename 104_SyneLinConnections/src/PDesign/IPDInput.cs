/*
 * Bundles pre-design input: custom parameters carrying the category, the connection model, the
 * code type, and an extra parameter typed only as object.
 */
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;

namespace SyneLin.Connections.PDesign
{
    public interface IPDInput
    {
        IPDCustomParams PDCustomParams { get; set; }
        
        IConnectionModel ConnectionModel { get; set; }
        
        CodeType CodeType { get; set; }
        
        object Parameter { get; set; }
    }
}
