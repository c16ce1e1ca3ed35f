/*
 * Prints support reactions into a flow document. Both methods add a heading section, then build
 * one NodeResults row per selected item, in selection order. The model item, which must be both an
 * IPoint3D and a DataModel.IModelItem, supplies the node Id as text, and the combination input
 * supplies Lc. The first six floats of obj fill Rx, Ry, Rz, Rmx, Rmy, Rmz. The rows become the
 * DataContext of a reaction presenter, whose DataContextChanged handler binds them as its
 * ItemsSource; the two methods differ only in using the slab presenter or the frame presenter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Documents;
using GALVENO.Services.Common;
using GALVENO.UI.Common;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.Results.Properties;

namespace GALVENO.Results
{
    public class ReactionPrint
    {
        public static void PreparePrintObjectForDocument(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings     resultsSettings)
        {
            var section = new Section();
            Paragraph myParagraph = FlowDocumentHelpers.CreateSectionHeader(Resources.Reaction);
            section.Blocks.Add(myParagraph);

            document.Add(section);

            var items = new ArrayList();

            foreach (ExtremeItem item in extremeSelectionList)
            {
                var itemId = item.SelectedItem.ModelItem.Id;

                var reaction = (float[])item.obj;

                IPoint3D point1 = item.SelectedItem.ModelItem as IPoint3D;
                // The row is created without a point, so the node is identified only by the Id
                // text set next.
                var reactionResults = new NodeResults((IPoint3D)null);

                reactionResults.Node = (point1 as DataModel.IModelItem).Id.ToString();
                // Lc comes straight from the combination input's name, so each item needs a
                // non-null CombinationInput.
                reactionResults.Lc = item.CombiDescription.CombinationInput.Name;

                reactionResults.Result = new NodeReactionData();

                (reactionResults.Result as NodeReactionData).Rx = reaction[0];
                (reactionResults.Result as NodeReactionData).Ry = reaction[1];
                (reactionResults.Result as NodeReactionData).Rz = reaction[2];
                (reactionResults.Result as NodeReactionData).Rmx = reaction[3];
                (reactionResults.Result as NodeReactionData).Rmy = reaction[4];
                (reactionResults.Result as NodeReactionData).Rmz = reaction[5];

                items.Add(reactionResults);
            }

            // Setting DataContext runs the NodeReactionDataPresentWSSlab handler, which assigns
            // the ArrayList to PresentationControl.ItemsSource. The presenter is added after the
            // heading section, so it prints beneath the heading.
            var texBlock = new NodeReactionDataPresentWSSlab();
            texBlock.DataContext = items;
            document.Add(texBlock);

        }

        /// <summary>
        /// Builds the same rows as the slab method but renders them with the frame presenter.
        /// </summary>
        public static void PreparePrintObjectForDocumentFrame(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings)
        {
            var section = new Section();
            Paragraph myParagraph = FlowDocumentHelpers.CreateSectionHeader(Resources.Reaction);
            section.Blocks.Add(myParagraph);

            document.Add(section);

            var items = new ArrayList();

            foreach (ExtremeItem item in extremeSelectionList)
            {
                var itemId = item.SelectedItem.ModelItem.Id;

                var reaction = (float[])item.obj;



                IPoint3D point1 = item.SelectedItem.ModelItem as IPoint3D;
                var reactionResults = new NodeResults((IPoint3D)null);

                reactionResults.Node = (point1 as DataModel.IModelItem).Id.ToString();
                reactionResults.Lc = item.CombiDescription.CombinationInput.Name;

                reactionResults.Result = new NodeReactionData();

                (reactionResults.Result as NodeReactionData).Rx = reaction[0];
                (reactionResults.Result as NodeReactionData).Ry = reaction[1];
                (reactionResults.Result as NodeReactionData).Rz = reaction[2];
                (reactionResults.Result as NodeReactionData).Rmx = reaction[3];
                (reactionResults.Result as NodeReactionData).Rmy = reaction[4];
                (reactionResults.Result as NodeReactionData).Rmz = reaction[5];

                items.Add(reactionResults);
            }

            // The frame presenter binds the ArrayList through its own DataContextChanged handler.
            var texBlock = new NodeReactionDataPresentWSFrame();
            texBlock.DataContext = items;
            document.Add(texBlock);
        }
    }
}
