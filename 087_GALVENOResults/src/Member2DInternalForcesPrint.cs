/*
 * Turns selected extreme internal-force results of 2D surface members into printable tables in a
 * WPF flow document. Each selected item whose model item is an IElement2D becomes a
 * FemElementResults row holding a Macro2DInternalForces filled from eight floats in obj. Name,
 * element, node and Lc are taken the same way as in the deformation tables. The WSSlab entry point
 * passes its presenter to a shared routine that adds a heading, a location line from GetTableTitle
 * and the rows. The PD method instead adds a result-table header control followed by an
 * InternalForcesMember2DPresent section.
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
    public class Member2DInternalForcesPrint
    {
        /// <summary>
        /// Entry point for the slab layout: it creates the WSSlab internal-force presenter and lets
        /// the shared routine fill the presenter and add it.
        /// </summary>
        public static void PreparePrintObjectForDocumentWSSlab(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings)
        {
            Section prezenterObj = new InternalForcesMember2DPresentWSSlab();
            PreparePrintObjectForDocument(extremeSelectionList, 
                    serviceInputParam, document, resultsSettings, prezenterObj);
        }

        /// <summary>
        /// Shared routine: the caller supplies the presenter Section, which receives the rows as
        /// its DataContext and is appended last, after the heading section. Items whose model item
        /// is not an IElement2D are skipped, so the table can have fewer rows than the selection.
        /// </summary>
        public static void PreparePrintObjectForDocument(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings, Section prezenterObj)
        {
            var section = new Section();
            Paragraph myParagraph = FlowDocumentHelpers.CreateSectionHeader(Resources.InternalForces);
            section.Blocks.Add(myParagraph);

            document.Add(section);

            HeaderTableOfResults headerTableOfResults = new HeaderTableOfResults(resultsSettings, extremeSelectionList, null);

            // The location line is appended to the heading section after that section is already
            // in the document; the block collection holds the same Section object, so the line
            // still prints under the heading.
            Paragraph locationParagraph = new Paragraph(new Run(GetTableTitle(resultsSettings.ResultsSettingsGlobal.Location)));
            section.Blocks.Add(locationParagraph);
            var filteredItems = new ArrayList();

            foreach (ExtremeItem item in extremeSelectionList)
            {
                float[] element3DDeformations = (float[]) item.obj;

                FemElementResults femElementResults = new FemElementResults();

                IElement2D item2D = item.SelectedItem.ModelItem as IElement2D;

                // A null result from the as-cast means the selected item is not a 2D element, and
                // such an item adds no row.
                if (item2D != null)
                {
                    femElementResults.Name = "S" + item2D.Id;
                    femElementResults.SetElement2D(item2D);
                    femElementResults.Elem = (item.dx as FemIdent).Elem;
                    femElementResults.Node = (item.dx as FemIdent).Node;

                    if (item.CombiDescription.CombinationInput != null)
                    {
                        femElementResults.Lc = item.CombiDescription.CombinationInput.Name;

                        // IdKey is set from the combination description's Id only for combination
                        // or load-case inputs; other input kinds leave it unset here.
                        if (item.CombiDescription.CombinationInput is ICombiInput || item.CombiDescription.CombinationInput is ILoadCase)
                        {
                            femElementResults.IdKey = item.CombiDescription.Id.ToString();
                        }
                    }
                    else
                    {
                        femElementResults.Lc = "CombinationInput == null";
                    }

                    femElementResults.Result = new Macro2DInternalForces();

                    Macro2DInternalForces deformation = femElementResults.Result as Macro2DInternalForces;
                    // Eight values are required, mapped in order to Nx, Ny, Nxy, Mx, My, Mxy, Vxz,
                    // Vyz; a shorter array throws IndexOutOfRangeException.
                    deformation.Nx = element3DDeformations[0];
                    deformation.Ny = element3DDeformations[1];
                    deformation.Nxy = element3DDeformations[2];
                    deformation.Mx = element3DDeformations[3];
                    deformation.My = element3DDeformations[4];
                    deformation.Mxy = element3DDeformations[5];
                    deformation.Vxz = element3DDeformations[6];
                    deformation.Vyz = element3DDeformations[7];

                    filteredItems.Add(femElementResults);
                }
            }

            prezenterObj.DataContext = filteredItems;
            document.Add(prezenterObj);
        }

        /// <summary>
        /// Maps the global result location to its localized title, so InNodesAverage gives
        /// Resources.InNodesAverage. Any value outside the four listed cases yields an empty
        /// string, which prints as an empty paragraph.
        /// </summary>
        public static string GetTableTitle(Results2DLocation location)
        {
            string outstring;
            switch (location)
            {
                case Results2DLocation.InCentres:
                    outstring = Resources.InCentres;
                    break;
                    
                case Results2DLocation.InNodesNoAverage:
                    outstring = Resources.InNodesNoAverage;
                    break;

                case Results2DLocation.InNodesAverage:
                    outstring = Resources.InNodesAverage;
                    break;

                case Results2DLocation.InNodesAverageOnMember:
                    outstring = Resources.InNodesAverageOnMember;
                    break;

                default:
                    outstring = string.Empty;
                    break;
            }

            return outstring;
        }

        /// <summary>
        /// Same rows as the shared routine under a result-table header, but IdKey is never set.
        /// </summary>
        public static void PreparePrintObjectForDocumentPD(List<ExtremeItem> extremeSelectionList,
            IServiceInputParam serviceInputParam, BlockCollection document, IResultsSettings resultsSettings, GALVENO.StructModel.Loading.IResultClass resultClassSA)
        {
            // Instead of the heading and location paragraph, this variant adds a header-table
            // control built with the result class; the rows go into an
            // InternalForcesMember2DPresent section added after that control.
            var tableData = new HeaderTableOfResultsControl();

            HeaderTableOfResults headerTableOfResults = new HeaderTableOfResults(Resources.InternalForces, serviceInputParam.StructuralModel.ContainerStorage,
                resultsSettings, extremeSelectionList, true, resultClassSA);

            tableData.DataContext = headerTableOfResults;
            document.Add(tableData);

            var filteredItems = new ArrayList();

            var section = new InternalForcesMember2DPresent();


            foreach (ExtremeItem item in extremeSelectionList)
            {
                float[] element3DDeformations = (float[]) item.obj;

                FemElementResults femElementResults = new FemElementResults();

                IElement2D item2D = item.SelectedItem.ModelItem as IElement2D;
                if (item2D != null)
                {
                    femElementResults.Name = "S" + item2D.Id;
                    femElementResults.SetElement2D(item2D);
                    femElementResults.Elem = (item.dx as FemIdent).Elem;
                    femElementResults.Node = (item.dx as FemIdent).Node;
                    // Lc falls back to a fixed text when there is no combination input.
                    femElementResults.Lc = item.CombiDescription.CombinationInput != null ? item.CombiDescription.CombinationInput.Name : "CombinationInput == null";

                    femElementResults.Result = new Macro2DInternalForces();

                    Macro2DInternalForces deformation = femElementResults.Result as Macro2DInternalForces;
                    deformation.Nx = element3DDeformations[0];
                    deformation.Ny = element3DDeformations[1];
                    deformation.Nxy = element3DDeformations[2];
                    deformation.Mx = element3DDeformations[3];
                    deformation.My = element3DDeformations[4];
                    deformation.Mxy = element3DDeformations[5];
                    deformation.Vxz = element3DDeformations[6];
                    deformation.Vyz = element3DDeformations[7];


                    filteredItems.Add(femElementResults);
                }
            }

            section.DataContext = filteredItems;
            document.Add(section);
        }
    }
}
