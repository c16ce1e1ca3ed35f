namespace SyneLin.MprlEditor.Commands
{
    using System.Collections.Generic;
    using System.Windows;

    using GALVENO.Units;

    using SyneLin.WsBase.Settings;

    using PrideZa.Mvvm.Command;
    using PrideZa.Mvvm.Messenger;

    /// <summary>
    /// The unit settings command.
    /// </summary>
    internal class UnitSettingsCommand : CommandBaseWithValidation
    {
        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        public override void Execute(object parameter)
        {
            IEventAggregator eventAggregator = null;
            IList<UnitsEnum> units = null;
            // The dialog is created with a null event aggregator and a null unit list, exactly as
            // declared above.
            Window dlg = new WsUnitsDlg(eventAggregator, units);
            // Shown modally; the result is not read.
            dlg.ShowDialog();
        }
    }
}
