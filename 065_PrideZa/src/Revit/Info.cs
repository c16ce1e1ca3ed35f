using PrideZa.Diagnostics;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace PrideZa.Revit
{
    /// <summary>
    /// Manual transaction mode leaves opening any transaction to the command itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class Info : IExternalCommand
    {
        /// <summary>
        /// Info command, performs no action
        /// </summary>
        /// <param name="commandData">Revit External Command Data</param>
        /// <param name="message">reference to the message that will be displayed to the user on failure</param>
        /// <param name="elements">reference to the set of elements that will be highlighted if external command fails</param>
        ///<returns>Operation Result (success, failure, or cancelled)</returns>
        [STAThread]
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Returns success without touching the model.
            return Result.Succeeded;
                       
        }
    }
}
