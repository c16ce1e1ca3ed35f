namespace SyneLin.Wizard
{
    using GALVENO.UI.Common;
    using SyneLin.Controls;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Controls;

    /// <summary>
    ///     UI layout of the design code page.
    /// </summary>
    public partial class DesignCodePageBIMWizard : UserControl, IWizardPage
    {
        private BIMWizardVM myData;

        private IWizardPageLayout myPageLayout;

        private Action myOnWizardButtonRefresh;

        /// <summary>
        ///     Konstruktor.
        /// </summary>
        /// <param name="data">Adat objektum.</param>
        public DesignCodePageBIMWizard(BIMWizardVM data)
        {
            // The data is stored before InitializeComponent because the TextChanged handler writes
            // to myData and can fire while the XAML loads.
            this.myData = data;
            this.InitializeComponent();
            this.DataContext = data;
            this.myPageLayout = new BIMWizardLayout(false);
            (this.myPageLayout as BIMWizardLayout).StructureType = data.IDEAStructureType;
            // GetDesignCodeList fills the combo items and can clear the flag, which locks the
            // design code choice.
            IList<ValueDescriptionPair> rules = new List<ValueDescriptionPair>();
            var isSetReinforcementRdB = true;
            data.GetDesignCodeList(rules, ref isSetReinforcementRdB);
            this.DesignCode.ItemsSource = rules;

            if (isSetReinforcementRdB == false)
            {
                this.DesignCode.IsEnabled = false;
            }
        }

        #region IWizardPage Members

        /// <summary>
        ///     Gets the id of the page.
        /// </summary>
        public string Id => "DesignCodePageControl";

        /// <summary>
        ///     Gets the control of the page.
        /// </summary>
        UserControl IWizardPage.Control => this;

        /// <summary>
        ///     Gets a value indicating whether user can go back to the previous page.
        /// </summary>
        public bool CanGoToPreviousPage => false;

        /// <summary>
        ///     Gets the page status which controls next, previous page buttons.
        /// </summary>
        public WizardPageStatus PageStatus => WizardPageStatus.Normal;

        /// <summary>
        ///     Gets or sets the page layout object.
        /// </summary>
        public IWizardPageLayout PageLayout { get { return this.myPageLayout; } set { this.myPageLayout = value; } }

        /// <summary>
        ///     Gets a value indicating whether the input is complete or not for the wizard.
        /// </summary>
        public bool IsDataComplet
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///     Sets the on wizard button refresh.
        /// </summary>
        public Action OnWizardButtonRefresh
        {
            set
            {
                this.myOnWizardButtonRefresh = value;
            }
        }

        /// <summary>
        ///     Tells the page that it just senders to the the given page.
        /// </summary>
        public void ChangePage(string from, string to)
        {
        }

        /// <summary>
        ///     Determines whether the current page can left.
        /// </summary>
        /// <returns>True if the current page can left; otherwise, false.</returns>
        public bool CanLeavePage()
        {
            // Copies the typed path into the data, so a path entered without a TextChanged event
            // still counts.
            if (this.myData.ProjectPathName == null || this.myData.ProjectPathName != this.projectPathName.Text)
            {
                this.myData.ProjectPathName = this.projectPathName.Text;
            }

            // A path with no directory part, such as a bare file name, counts as unset and opens
            // the save dialog.
            var projectdic = string.IsNullOrEmpty(this.myData.ProjectPathName) ? null : Path.GetDirectoryName(this.myData.ProjectPathName);

            if (string.IsNullOrEmpty(projectdic) || String.IsNullOrEmpty(this.myData.ProjectPathName))
            {
                // Leaving is allowed only if the dialog gives a path that has a directory;
                // cancelling keeps the user on this page.
                this.BrowseFile_Click(null, null);
                projectdic = string.IsNullOrEmpty(this.myData.ProjectPathName) ? null : Path.GetDirectoryName(this.myData.ProjectPathName);
                if (!String.IsNullOrEmpty(this.myData.ProjectPathName) && !String.IsNullOrEmpty(projectdic))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        private void BrowseFile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Extension, filter and title come from the page layout. An existing path sets the
            // starting folder and file name.
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.DefaultExt = this.myPageLayout.Extension;
            saveFileDialog.Filter = this.myPageLayout.IdeaFile;
            saveFileDialog.Title = this.myPageLayout.NameIdeaFile;
            if (!String.IsNullOrEmpty(this.myData.ProjectPathName))
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(this.myData.ProjectPathName);
                saveFileDialog.FileName = this.myData.ProjectPathName;
            }
            // ShowDialog returns a nullable bool; only an explicit true stores the chosen file.
            if (saveFileDialog.ShowDialog() == true)
            {
                this.myData.ProjectPathName = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Every keystroke writes the text into the data, so the stored path always matches the
        /// box.
        /// </summary>
        private void projectPathName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.myData.ProjectPathName = this.projectPathName.Text;
        }
    }
}
