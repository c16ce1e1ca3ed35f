/*
 * Turns a Robot bar-section label into cross-section entries of the open model. The label is found
 * by name and its unique id is mapped through myConversionTable to an open-model id. Work goes on
 * only when the label holds bar-section data and no cross-section with that id exists yet.
 * CrossSectionParametersAdd builds the candidate shapes. Recognised ones are added when they carry
 * a material, while unrecognised ones are recorded in dictNotRecognizedCSS, given fallback values,
 * reported and still added. The conversion table and both dictionaries are shared state that must
 * exist before the call.
 */
namespace RobotToIdeaOpenModelBase {
    using SyneLin.OpenModel;
    using SyneLin.OpenModel.CrossSection;
    using SyneLin.OpenModel.Geometry2D;
    using SyneLin.OpenModel.Geometry3D;
    using RobotOM;
    using System;
    using System.Linq;

    public partial class RobotToIOM
    {
        private SyneLin.OpenModel.Message.IIOMSettings structuralSettings;

        /// <summary>
        /// Maps Robot unique ids to open-model ids; its cross-section table is read without a null
        /// check, so it must be set before AddCssToIOM runs.
        /// </summary>
        public ConversionTable myConversionTable;

        #region AddCss
        /// <summary>
        /// Add CSS as IOM model, vytvori CSS z labelu a prida ji do struct model
        /// </summary>
        /// <param name="RobotProject">Robot project</param>
        /// <param name="openStructModel">IOM struct model</param>
        /// <param name="openMessages">messages</param>
        /// <param name="nameCss">css name with its suffix</param>
        private void AddCssToIOM(RobotOM.RobotProject RobotProject, OpenModel openStructModel, SyneLin.OpenModel.Message.OpenMessages openMessages, string nameCss, string matName) {
            // When no label of this name is found, the method returns without touching the model.
            IRobotLabel label = RobotProject.Structure.Labels.Get(IRobotLabelType.I_LT_BAR_SECTION, nameCss);
            if (label != null) {
                IRobotBarSectionData rcss = label.Data as IRobotBarSectionData;

                int ideaID = 0;
                // An unmapped label leaves ideaID at 0, so the search below looks for a
                // cross-section whose Id is 0.
                myConversionTable.TableCrossSection.TryGetValue(label.UniqueId, out ideaID);

                // prvek je v open modelu
                SyneLin.OpenModel.CrossSection.CrossSection openCs = openStructModel.CrossSection.FirstOrDefault(c => c.Id == ideaID);

                // pokud existuje labelu
                if (rcss != null) {
                    // pokud neexistuje v open modelu
                    if (openCs == null) {
                        string tempStr = label.Name;

                        // create css
                        SyneLin.OpenModel.CrossSection.CrossSectionParameter parameter;
                        SyneLin.OpenModel.CrossSection.CrossSectionParameter parameterEuro;
                        SyneLin.OpenModel.CrossSection.CrossSectionComponent component;
                        SyneLin.OpenModel.CrossSection.CrossSectionComponent componentEuro;
                        
                        // A true result means the section was recognised; when component is set it
                        // is used instead of parameter.
                        if (CrossSectionParametersAdd(openStructModel, openMessages, RobotProject, label, matName, out parameter, out parameterEuro, out component, out componentEuro))
                        {
                            if (component != null)
                            {
                                // A component is added only if its first sub-component has a
                                // material, so an empty component list adds nothing.
                                var test = component.Components.FirstOrDefault();

                                if (test != null)
                                {
                                    if (test.Material != null)
                                    {
                                        openStructModel.CrossSection.Add(component);
                                    }
                                }
                            }
                            else if (parameter.Material != null)
                            {
                                openStructModel.CrossSection.Add(parameter);
                            }

                            // The Euro variant is stored under the main parameter's Id so it can
                            // be found later; Dictionary.Add throws if that Id is already present.
                            if (parameterEuro != null)
                            {
                                if (parameterEuro.Material != null) {
                                    dictCrossSectionParameter.Add(parameter.Id, parameterEuro);
                                    openStructModel.CrossSection.Add(parameterEuro);
                                } 
                            }
                        } 
                        else
                        {
                            // add css nonconformity
                            if (!dictNotRecognizedCSS.ContainsKey(parameter.Id))
                            {
                                dictNotRecognizedCSS.Add(parameter.Id, Properties.Resources.notrecognized);

                                SyneLin.OpenModel.Material.Material idea_mat = null;
                                // set first material
                                idea_mat = GetMaterial(openStructModel, openMessages, matName);
                                parameter.Material = new ReferenceElement(idea_mat);
                                parameter.CrossSectionType = CrossSectionType.CS_H_T;
                                parameter.Name = rcss.Name + " " + Properties.Resources.notrecognized;
                                // Keeps the Robot label name so the entry can be traced back to
                                // its source label.
                                parameter.Parameters.Add(new ParameterString() { Name = "UniqueName", Value = label.Name });

                                AddCssNonconformity(new Guid(@"953F74FD-305D-4C2E-B302-E5BC15B93327"), tempStr);

                                openMessages.Add(SyneLin.OpenModel.Message.OpenMessage.Create(
                                    SyneLin.OpenModel.Message.MessageNumber.E040_crosssection_not_read_from_general_section,
                                    parameter, "dodo", "fofo"));

                                openStructModel.CrossSection.Add(parameter);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
