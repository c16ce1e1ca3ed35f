using GALVENO.ControlLibraryWpf;
using GALVENO.SceneDrw2D;
using GALVENO.UI.Presentation2D;
using GALVENO.UI.Presentation2D.CrossSection;
using GALVENO.UI.Presentation2D.CrossSectionItems;
using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlClient.View
{
    /// <summary>
    /// Draws a single cross-section into the 2D scene control handed in at construction, replacing
    /// whatever was shown before.
    /// </summary>
    public class CssPresenter
    {
        public CssPresenter(SceneControl2D scene2D)
        {
            Scene2D = scene2D;
        }

        private SceneControl2D Scene2D { get; set; }

        /// <summary>
        /// Presents the css.
        /// </summary>
        /// <param name="css">The css.</param>
        public void PresentCrossSection(ICrossSection css)
        {
            Scene2D scene = new Scene2D();
            CrossSectionPresenterSetup crossSectionPresenterSetup = new CrossSectionPresenterSetup();
            // Dimension sizes are set for the output device before presenting so that labels match
            // the screen the control is drawn on.
            crossSectionPresenterSetup.DimensionSetup.SetSizeAboutOutputDevice();
            // A fresh Scene2D is built on every call and then swapped in whole, so nothing from
            // the previous section is left in the control.
            CrossSectionPresenter.PresentCrossSection(css, scene, crossSectionPresenterSetup,true);
            Scene2D.UpdateScene(scene);
            //need to call this to make sure that the scene will redraw, although it is not neceserry
            Scene2D.Height = Scene2D.Height;
        }
    }
}
