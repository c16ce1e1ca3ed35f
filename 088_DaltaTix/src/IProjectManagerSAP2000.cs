/*
 * Declares one method, StartFromPM, which takes a SAP2000v19 model by reference along with
 * connection-project arguments and returns a string.
 */
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SAP2000v19;
using PrideZa.ConProjectManager;

namespace DaltaTix
{
    public interface IProjectManagerSAP2000
    {
        string StartFromPM(ref cSapModel cSapModel, int myDesignCode, bool updateAndAnalyse, string ideaProjExt, CallerManager CallerManager, IConnectionVM selectedItem);

    }
}
