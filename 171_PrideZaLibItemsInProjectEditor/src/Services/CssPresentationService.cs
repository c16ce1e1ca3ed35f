/*
 * Renders a CSS model as a 2D scene for preview. GetPicture replaces every material slot with one
 * shared steel material and converts the model to a structural cross-section. It then decides
 * whether components get index labels, and draws only when the section has at least one component;
 * otherwise it returns the empty scene.
 */
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.UI.Presentation2D;
using GALVENO.UI.Presentation2D.CrossSection;
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl.Conversion;
using System;
using System.Linq;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    internal class CssPresentationService : ICssPresentationService
    {
        /// <summary>
        /// Created once per process and shared by every call to GetPicture, so drawing never
        /// depends on the model's real materials.
        /// </summary>
        private static readonly IMaterial DefaultMaterial = new MaterialFactoryECEN(null, null).CreateMatSteel(0);

        public Scene2D GetPicture(ICssModel cssModel)
        {
            var scene = new Scene2D();
            // The material count must match the model's material slots: a model with 3 materials
            // gets a list holding the same steel instance 3 times.
            var materials = Enumerable.Repeat(DefaultMaterial, cssModel.Materials.Length).Cast<IMaterial>().ToList();

            var smCss = SMConvert.ToSM(cssModel, materials);

            var presenterSetup = new CrossSectionPresenterSetup()
            {
                PresentComponentIndex = LabelCssComponents(smCss),
            };
            if (smCss.Components.Items.Count() > 0)
            {
                CrossSectionPresenter.PresentCrossSection(smCss, scene, presenterSetup);
            }

            return scene;
        }

        /// <summary>
        /// Labeling all components by index for composite cross-section
        /// </summary>
        private static bool LabelCssComponents(ICrossSection css)
        {
            // A single-component section is never labelled; labels appear only for two or more
            // components.
            if (css.Components != null && css.Components.Items.Count > 1)
            {
                var firstComponent = css.Components.Items[0].Material;
                if (firstComponent is IMatConcrete)
                {
                    // Returns true only when every component is concrete, so two concrete parts
                    // give true while concrete plus steel gives false.
                    return !css.Components.Items.Any(c => !(c.Material is IMatConcrete));
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
