/*
 * This is the same single-method contract again, with its model type resolved from the SAP2000v1
 * namespace.
 */
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SAP2000v1;
using PrideZa.ConProjectManager;

namespace DaltaTix
{
    public interface IProjectManagerSAP2000v21
    {
        string StartFromPM(ref cSapModel cSapModel, int myDesignCode, bool updateAndAnalyse, string ideaProjExt, CallerManager CallerManager, IConnectionVM selectedItem);

    }
}
