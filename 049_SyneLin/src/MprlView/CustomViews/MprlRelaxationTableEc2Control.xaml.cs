namespace SyneLin.MprlView.CustomViews
{
    using System;
    using System.Windows;

    using GALVENO.UI.Common;
    using GALVENO.UI.Common.Controls;

    using SyneLin.MprlClient.Properties;
    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlRelaxationTableEc2Control.xaml
    /// </summary>
    public partial class MprlRelaxationTableEc2Control : ObjectPresentationControl, IViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlRelaxationTableEc2Control"/> class.
        /// </summary>
        public MprlRelaxationTableEc2Control()
        {
            this.InitializeComponent();

            // The handler is attached after the layout is loaded, so it sees each later data
            // context change.
            this.DataContextChanged += this.OnDataContextChanged;
        }

        #region IViewModel

        /// <summary>
        /// The commit.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Commit()
        {
            MprlRelaxationTableEc2VM vm = this.DataContext as MprlRelaxationTableEc2VM;
            // A data context that is not the relaxation table view model counts as a successful
            // commit; otherwise the result of SaveToData decides.
            return vm == null || vm.SaveToData();
        }

        /// <summary>
        /// The cancel.
        /// </summary>
        public void Cancel()
        {
            MprlRelaxationTableEc2VM vm = this.DataContext as MprlRelaxationTableEc2VM;
            if (vm != null)
            {
                // Cancel reloads the view model from its data, dropping unsaved edits; with no
                // matching view model it does nothing.
                vm.LoadFromData();
            }
        }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        public object Model
        {
            get
            {
                // Model is the data context itself, so setting it raises the data context changed
                // event.
                return this.DataContext;
            }

            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The on data context changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void OnRatioInserted(object sender, EventArgs e)
        {
        }

        private void OnDeltaInserted(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
