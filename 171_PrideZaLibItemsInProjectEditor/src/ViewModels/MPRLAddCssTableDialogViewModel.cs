/*
 * Supports a dialog that asks for a new table name. The caller supplies an initial name and a
 * validation function through the input parameters, and the view model reads them when the dialog
 * opens. Every change to the name runs the validator again and updates InvalidName and its
 * message. OK validates once more and closes with an OK result carrying the name only when the
 * name is valid; Cancel closes with a Cancel result.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using SyneLin.MprlClient.Properties;
using Prism.Services.Dialogs;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    /// <summary>
    /// It passes input params to the dialog <see cref="MPRLAddCssTableDialogVM.OnDialogOpened(IDialogParameters)"/>
    /// </summary>
    internal class MPRLAddCssTableDialogInputParameters: DialogParameters
    {
        /// <summary>
        /// These keys must match the ones read in OnDialogOpened.
        /// </summary>
        public MPRLAddCssTableDialogInputParameters(string name, Func<string, bool> validateTableName)
        {
            Add("name", name);
            Add("validateName", validateTableName);
        }
    }

    /// <summary>
    /// Parameters being returned on "OK" in <see cref="MPRLAddCssTableDialogVM"/>
    /// </summary>
    internal class MPRLAddCssTableDialogResultParameters : DialogParameters
    {
        /// <summary>
        /// Holds the accepted name under the key "name".
        /// </summary>
        public MPRLAddCssTableDialogResultParameters(string name)
        {
            Add("name", name);            
        }
    }

    public partial class MPRLAddCssTableDialogVM : GALVENO.UI.Common.Dialogs.ViewModels.DialogViewModelBase
    {
        private string _name = "";
        private bool _invalidName = false;
        /// <summary>
        /// Null until OnDialogOpened runs, so Name must not be assigned before then, because its
        /// setter calls this.
        /// </summary>
        Func<string, bool> _isNameValid;        

        public MPRLAddCssTableDialogVM()
        {
            Title = Resources.NewTable;
        }

        public string Name
        {
            get => _name;
            set
            {
                if (SetProperty(ref _name, value))
                {
                    InvalidName = !_isNameValid(Name);
                }
            }
        }

        public bool InvalidName
        {
            get
            {
                return _invalidName;
            }

            private set
            {
                if(SetProperty(ref _invalidName, value))
                {
                    // The message text is raised again only when validity flips.
                    RaisePropertyChanged(nameof(TableNameNotValidMsg));
                }
            }
        }

        public string TableNameNotValidMsg
        {
            get
            {
                return string.Format(PrideZa.Translation.Resources.MPRL_InvalidCssNamePrompt, Name);
            }
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // The validator must be stored before Name is set, because the Name setter calls it.
            _isNameValid = parameters.GetValue<Func<string, bool>>("validateName");            
            Name = parameters.GetValue<string>("name");
        }        

        [RelayCommand]
        private void OnOk()
        {
            // Validates again at OK time; on failure the dialog stays open and InvalidName stays
            // true.
            InvalidName = !_isNameValid(Name);
            if (InvalidName)
            {
                return;
            }

            this.RaiseRequestClose(new DialogResult(ButtonResult.OK, new MPRLAddCssTableDialogResultParameters(Name)));
        }

        [RelayCommand]
        private void OnCancel()
        {            
            this.RaiseRequestClose(new DialogResult(ButtonResult.Cancel));
        }

        public override double MinHeight => 130;
    }
}
