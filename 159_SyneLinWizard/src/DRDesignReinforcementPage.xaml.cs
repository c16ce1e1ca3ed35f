/*
 * A wizard page for reinforcement that only binds its XAML to the view model and holds no logic of
 * its own. It reports Optional status, is always complete, allows going back and leaving, and does
 * nothing on page changes. Unlike the other pages, it takes no shared wizard data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using SyneLin.Controls;

namespace SyneLin.Wizard
{
    /// <summary>
    /// Interaction logic for DRDesignReinforcementPage.xaml
    /// </summary>
    public partial class DRDesignReinforcementPage : UserControl, IWizardPage
    {
        #region Private Fields

        /// <summary>
        /// View model that the constructor sets as DataContext. No code here reads it.
        /// </summary>
        private BIMWizardVM myData;

        private IWizardPageLayout myPageLayout = new WizardPageLayout();

        private Action myOnWizardButtonRefresh;

        #endregion

        #region Constructors

        public DRDesignReinforcementPage(BIMWizardVM data)
        {
            myData = data;
            myPageLayout.Extension = "ideaDet";

            this.InitializeComponent();
            // Bindings in the XAML read and write the view model directly, so edits need no code
            // here.
            this.DataContext = data;
        }

        #endregion

        #region IWizardPage Members

        public string Id
        {
            get { return "DRDesignReinforcementControl"; }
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
            get { return true; }
        }

        /// <summary>
        /// Sate of page
        /// </summary>
        WizardPageStatus IWizardPage.PageStatus
        {
            get
            {
                // Optional, unlike the None status reported by the other design-region pages.
                return WizardPageStatus.Optional;
            }
        }

        public bool IsDataComplet
        {
            get
            {
               
                // Always complete, so nothing on this page can block moving forward.
                return true;
            }
        }

        public Action OnWizardButtonRefresh
        {
            set { myOnWizardButtonRefresh = value; }
        }

        /// <summary>
        /// No data is transferred when entering or leaving this page.
        /// </summary>
        public void ChangePage(string from, string to)
        { }

        #endregion

        #region IWizardPage

        public bool CanLeavePage()
        {
            // Leaving is never blocked.
            return true;
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
