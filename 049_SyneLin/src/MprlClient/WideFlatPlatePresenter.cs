/*
 * Holds a 2D scene control given at construction and, through Present, hands that control a newly
 * created Scene2D with nothing added to it. That control is the only state the class keeps.
 */
using GALVENO.ControlLibraryWpf;
using System.Windows;
using GALVENO.SceneDrw2D;
using CI.Presentation2D.Material;
using CI.MainAppResources;
using CI.Material;
using GALVENO.UI.Presentation2D.Material;
using CI.ServicesPresentTypes.Misc;
using CI.ServicesPresentTypes;
using GALVENO.UI.Presentation2D.CrossSection;
using CI.CrossSection;
using CI.Presentation2D;
using GALVENO.ControlLibraryWpf.Tools;
using SyneLin.MprlModel;
using SyneLin.MprlService;
using SyneLin.MprlModel.Fastener;

namespace SyneLin.MprlClient
{
	internal class WideFlatPlatePresenter
	{
       #region Konstructor

        /// <summary>
        /// The control is stored without a check, so a null control only fails when Present runs.
        /// </summary>
        public WideFlatPlatePresenter(SceneControl2D scene2D)
        {
			Scene2D = scene2D;
		}

        #endregion

        #region Properties

        private SceneControl2D Scene2D { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Prerender temp format
		/// </summary>
		public void Present()
		{
            Scene2D TempScene = new Scene2D();

            CrossSectionPresenterSetup p = new CrossSectionPresenterSetup();
            p.DimensionSetup.SetSizeAboutOutputDevice();

            // Passes the new, unfilled scene with the flag true, so the control shows just what a
            // default Scene2D contains.
            Scene2D.UpdateScene(TempScene, true);

            #region Fix Betty ma chybu ve výpočtu velikosti rozměrů 
            // dá se to vyřešit tímto "hackem" při použitém současném spustit v romovém threadu běžné UpdateScene na nově nastaveném scene2D
            Scene2D.Height = Scene2D.Height;


            #endregion

		}
		#endregion
	}
}
