/*
 * Backs a shape selection dialog: Select reports the chosen id through ShapeSelected when the
 * filter permits it, and Cancel raises CloseDialog with false.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using SyneLin.Controls.Other;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    public partial class CssSelectorDialogViewModel : ModelDialogWindowViewModel
    {
        private readonly CssSelectorDialogFilter _filter;

        public CssSelectorDialogFilter Filter => _filter;

        public event Action<Guid>? ShapeSelected;

        public event Action<bool>? CloseDialog;

        public CssSelectorDialogViewModel(CssSelectorDialogFilter filter)
        {
            _filter = filter;
        }

        #region Commands

        [RelayCommand(CanExecute = nameof(IsSelectable))]
        private void Select(Guid id)
        {
            ShapeSelected?.Invoke(id);
        }
        /// <summary>
        /// Any id other than the two general section ids is always selectable; those two are
        /// selectable only when the filter's GeneralCss flag is set.
        /// </summary>
        private bool IsSelectable(Guid id)
        {
            return (id != ShapeSteelGcss.Id && id != CssDialogData.GeneralConcreteCss) || _filter.GeneralCss;
        }

        [RelayCommand]
        private void Cancel()
        {
            CloseDialog?.Invoke(false);
        }
        #endregion
    }
}
