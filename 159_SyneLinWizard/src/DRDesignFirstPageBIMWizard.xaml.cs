/*
 * The opening page of the design-region wizard, bound to the view model. It is always complete and
 * cannot go back. On every page change it either fills the view model from the shared wizard data,
 * when the target is its own Id "DRDesignPageControl", or calls ChangeWizardData. When loaded, it
 * forwards the load to the view model's Control_Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SyneLin.Controls;
using FrameModeler.Wizard.Beam;

namespace SyneLin.Wizard
{
    /// <summary>
    /// Interaction logic for DRDesignFirstPageBIMWizard.xaml
    /// </summary>
    public partial class DRDesignFirstPageBIMWizard : UserControl, IWizardPage
    {
        #region Private Fields

        private BIMWizardVM myData;
        /// <summary>
        /// Optional. When it is null, both branches of ChangePage are skipped.
        /// </summary>
        private DataWizardVM myWizardData;

        private IWizardPageLayout myPageLayout = new WizardPageLayout();

        private Action myOnWizardButtonRefresh;

        #endregion

        #region Constructors

        public DRDesignFirstPageBIMWizard(BIMWizardVM data, DataWizardVM wizardData)
        {
            myData = data;
            myPageLayout.Extension = "ideaDet";

            this.InitializeComponent();
            this.DataContext = data;

            myWizardData = wizardData;
        }

        #endregion

        #region IWizardPage Members

        public string Id
        {
            // ChangePage compares "to" against this same Id to detect navigation back onto this
            // page.
            get { return "DRDesignPageControl"; }
        }

        UserControl IWizardPage.Control
        {
            get { return this; }
        }

        public IWizardPageLayout PageLayout
        {
            get { return myPageLayout; }
            set { myPageLayout = value; }
        }

        /// <summary>
        /// Specification if actual page can go back in Wizard
        /// </summary>
        public bool CanGoToPreviousPage
        {
            // As the first page it has no predecessor, so going back is disabled.
            get { return false; }
        }

        /// <summary>
        /// Sate of page
        /// </summary>
        WizardPageStatus IWizardPage.PageStatus
        {
            get
            {
                return WizardPageStatus.None;
            }
        }

        public bool IsDataComplet
        {
            get
            {           
                // Always complete, so the user can move on without input here.
                return true;
            }
        }

        public Action OnWizardButtonRefresh
        {
            set { myOnWizardButtonRefresh = value; }
        }

        public void ChangePage(string from, string to)
        {
            // Arriving here refills the view model from the wizard data. Any other target calls
            // ChangeWizardData. Both require the view model to be BIMWizardVMDRDesign.
            if (to == "DRDesignPageControl")
            {
                if (myData is BIMWizardVMDRDesign && myWizardData != null)
                {
                    (myData as BIMWizardVMDRDesign).FillWizardData(myWizardData);
                }
            }
            else
            {
                if (myData is BIMWizardVMDRDesign && myWizardData != null)
                {
                    (myData as BIMWizardVMDRDesign).ChangeWizardData();
                }
            }
        }

        #endregion

        #region IWizardPage

        public bool CanLeavePage()
        {
            return true;
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
            // Guards against a null view model before forwarding the load event.
            if (myData != null)
            {
                myData.Control_Loaded();
            }
        }
    }
}
