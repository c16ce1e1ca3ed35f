/*
 * Hosts a MainPage built from a layout setup, and hands the same wizard view model to both the
 * page and its data view.
 */
namespace SyneLin.Wizard
{
    using SyneLin.PlugIn.Framework;
    using System.Windows.Controls;

    public partial class WizardBIMPage : UserControl
    {
		public WizardBIMPage(BIMWizardVM myData)
        {
            this.InitializeComponent();
            // Layout id "Wizard1" and resource "Wizard.Layout1.xml" are looked up in
            // MainController's assembly.
            MainPageSetup setup = new MainPageSetup
            {
                LayoutID = "Wizard" + 1,
                InitialLayoutAssembly = typeof(MainController).Assembly,
                InitialLayoutName = $"Wizard.Layout{1}.xml"
            };

            base.Content = new MainPage(setup, myData)
            {
                MainView = new Views.MainView(),
                DataView = new Views.DataView(myData),
			};
		    Height = 600;
		    Width = 1200;
	    }
	}
}
