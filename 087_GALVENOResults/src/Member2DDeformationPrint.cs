/*
 * Turns selected extreme deformation results of 2D surface members into printable tables in a WPF
 * flow document. Both methods walk the selection in order and build one FemElementResults row per
 * item. The IElement2D model item gives the row name and element, the FemIdent in dx gives the
 * element and node numbers, and the combination input gives the Lc text. A new Member2DDeformation
 * is filled from the float array in obj. The rows are collected in an ArrayList, which becomes the
 * DataContext of a presenter section added after a heading; the PD method heads it with a
 * result-table header control, the other with a plain section header and the WSSlab presenter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Documents;
using GALVENO.Services.Common;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.UI.Common;
using GALVENO.Results.Properties;

namespace GALVENO.Results
{
    /// <summary>
    /// Used for 2D members on surfaces. No beams.
    /// </summary>
    public class Member2DDeformationPrint
    {

        /// <summary>
        /// Adds a result-table header control built from the deformations title, the model's
        /// container storage, the settings, the selection and the result class, then one
        /// DeformationMember2DPresent section holding a row per selected item. Each item's obj must
        /// be a float array and its dx a FemIdent; otherwise the cast or the member access throws.
        /// </summary>
        public static void PreparePrintObjectForDocumentPD(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings, GALVENO.StructModel.Loading.IResultClass resultClassSA)
        {
            var tableData = new HeaderTableOfResultsControl();

            HeaderTableOfResults headerTableOfResults = new HeaderTableOfResults(Resources.Deformations, serviceInputParam.StructuralModel.ContainerStorage,
                resultsSettings, extremeSelectionList, true, resultClassSA);

            tableData.DataContext = headerTableOfResults;
            document.Add(tableData);

            var filteredItems = new ArrayList();

            var section = new DeformationMember2DPresent();

            foreach (ExtremeItem item in extremeSelectionList)
            {
                float[] element3DDeformations = (float[]) item.obj;

                FemElementResults femElementResults = new FemElementResults();

                IElement2D item2D = item.SelectedItem.ModelItem as IElement2D;
                // The row name is "S" followed by the element Id, so Id 12 gives "S12".
                femElementResults.Name = "S" + item2D.Id;
                femElementResults.SetElement2D(item2D);
                femElementResults.Elem = (item.dx as FemIdent).Elem;
                femElementResults.Node = (item.dx as FemIdent).Node;

                if (item.CombiDescription.CombinationInput != null)
                {
                    femElementResults.Lc = item.CombiDescription.CombinationInput.Name;

                    // IdKey is set from the combination description's Id only for combination or
                    // load-case inputs; any other input kind leaves only the name in Lc.
                    if (item.CombiDescription.CombinationInput is ICombiInput || item.CombiDescription.CombinationInput is ILoadCase)
                    {
                        femElementResults.IdKey = item.CombiDescription.Id.ToString();
                    }
                }
                else
                {
                    femElementResults.Lc = "CombinationInput == null";
                }

                femElementResults.Result = new Member2DDeformation();

                Member2DDeformation deformation = femElementResults.Result as Member2DDeformation;
                // The first six array entries are taken in order as Ux, Uy, Uz, Fix, Fiy, Fiz, so
                // the array needs at least six values; any further entries are ignored.
                deformation.Ux = element3DDeformations[0];
                deformation.Uy = element3DDeformations[1];
                deformation.Uz = element3DDeformations[2];
                deformation.Fix = element3DDeformations[3];
                deformation.Fiy = element3DDeformations[4];
                deformation.Fiz = element3DDeformations[5];

                filteredItems.Add(femElementResults);
            }

            // The presenter is added after the header control, so the rows print beneath it.
            section.DataContext = filteredItems;
            document.Add(section);
        }

        /// <summary>
        /// Variant with a plain heading section and the WSSlab deformation presenter, filled with
        /// the same six-value rows; it takes no result class and never sets IdKey.
        /// </summary>
        public static void PreparePrintObjectForDocument(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings)
        {
            var section = new Section();
            Paragraph myParagraph = FlowDocumentHelpers.CreateSectionHeader(Resources.Deformations);
            section.Blocks.Add(myParagraph);

            // The heading section goes into the document first, so it comes before the table added
            // at the end.
            document.Add(section);

            var filteredItems = new ArrayList();

            var prezenterObj = new DeformationMember2DPresentWSSlab();

            foreach (ExtremeItem item in extremeSelectionList)
            {
                float[] element3DDeformations = (float[]) item.obj;

                FemElementResults femElementResults = new FemElementResults();

                IElement2D item2D = item.SelectedItem.ModelItem as IElement2D;
                femElementResults.Name = "S" + item2D.Id;
                femElementResults.SetElement2D(item2D);
                femElementResults.Elem = (item.dx as FemIdent).Elem;
                femElementResults.Node = (item.dx as FemIdent).Node;
                // When there is no combination input, the load case column shows a fixed text,
                // as in the header-table variant.
                if (item.CombiDescription.CombinationInput != null)
                {
                    femElementResults.Lc = item.CombiDescription.CombinationInput.Name;
                }
                else
                {
                    femElementResults.Lc = "CombinationInput == null";
                }

                femElementResults.Result = new Member2DDeformation();

                Member2DDeformation deformation = femElementResults.Result as Member2DDeformation;
                deformation.Ux = element3DDeformations[0];
                deformation.Uy = element3DDeformations[1];
                deformation.Uz = element3DDeformations[2];
                deformation.Fix = element3DDeformations[3];
                deformation.Fiy = element3DDeformations[4];
                deformation.Fiz = element3DDeformations[5];

                filteredItems.Add(femElementResults);
            }

            prezenterObj.DataContext = filteredItems;
            document.Add(prezenterObj);
        }



    }
}
