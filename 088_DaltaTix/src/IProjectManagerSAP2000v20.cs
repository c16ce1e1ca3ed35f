/*
 * This is the same single-method contract, but its model parameter is typed explicitly as
 * SAP2000v20.cSapModel rather than the imported SAP2000v19 type.
 */
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SAP2000v19;
using PrideZa.ConProjectManager;

namespace DaltaTix
{
    public interface IProjectManagerSAP2000v20
    {
        string StartFromPM(ref SAP2000v20.cSapModel cSapModel, int myDesignCode, bool updateAndAnalyse, string ideaProjExt, CallerManager CallerManager, IConnectionVM selectedItem);

    }
}
