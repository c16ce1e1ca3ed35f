/*
 * Runs inside Revit to replace the active document's selection with the elements behind a
 * connection. It first clears the selection and refreshes the view, so a null descriptor just
 * leaves nothing selected. Otherwise it maps each Advance Steel object id of the beams and
 * connected objects to a Revit reference inside a fabrication transaction. It then selects the
 * references that resolve and refreshes the view again.
 */
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace PrideZa.Revit
{
    /// <summary>
    /// Revit Event which gets data
    /// </summary>
    public class HighLightConnectionEvent : RevitEventWrapper<SelectionDescriptorRevit>
    {

        /// <summary>
        /// Executes high light event
        /// </summary>
        /// <param name="app">UIApplication</param>
        /// <param name="selection">Selected objects for HighLight</param>
        public override void Execute(UIApplication app, SelectionDescriptorRevit selection)
        {
            var uidoc = app.ActiveUIDocument;
            Document doc = uidoc.Document;


            // revit -> idea convertor
            var revitToIdea = new PrideZa.RevitPlugin.RevitToIdeaTool();

            // clear selection 
            ICollection<ElementId> elementIds = new List<ElementId>();
            uidoc.Selection.SetElementIds(elementIds);
            uidoc.RefreshActiveView();

            if (selection == null)
            {
                // unselect
                return;
            }

            // The id lookups run inside this transaction, which is committed before the selection
            // is applied.
            using (Autodesk.SteelConnectionsDB.FabricationTransaction transaction = new Autodesk.SteelConnectionsDB.FabricationTransaction(app.ActiveUIDocument.Document, false, "Load objects"))
            {
                // Both Beams and ConectedObjects must be non-null here; ids with no Revit
                // reference are skipped.
                foreach (ObjectId id in selection?.Beams)
                {
                    var reference = revitToIdea.GetReferenceObject(doc, id);
                    if (reference != null) elementIds.Add(reference.ElementId);
                }

                foreach (ObjectId id in selection?.ConectedObjects)
                {
                    var reference = revitToIdea.GetReferenceObject(doc, id);
                    if (reference != null) elementIds.Add(reference.ElementId);
                }

                transaction.Commit();
            }

            // select
            uidoc.Selection.SetElementIds(elementIds);

            // Force update of the view
            uidoc.RefreshActiveView();
        }

        /// <summary>
        /// Returns a fixed display name for this event.
        /// </summary>
        public string GetName()
        {
            return "HighLight Connection Event";
        }

    }
}
