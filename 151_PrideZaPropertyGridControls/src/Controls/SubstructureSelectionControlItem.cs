/*
 * Wraps one substructure as a list row: its shown name, the select button tooltip, and a command
 * that hands the substructure back to the owner's callback.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using PrideZa.Mvvm.Command;
using System;

namespace PrideZa.PropertyGrid.Controls.Controls;

public class SubstructureSelectionControlItem
{
    /// <summary>
    /// Initialize a new instance of <see cref="SubstructureSelectionControlItem"/> class.
    /// </summary>
    public SubstructureSelectionControlItem(ISubStructure substructure, Action<ISubStructure> executeAction, string selectButtonTooltip,
        string defaultPrefix = "", Func<ISubStructure, bool> canExecuteFunction = null)
    {
        // A missing action throws at once, before any field is set.
        if (executeAction == null)
        {
            throw new ArgumentNullException(nameof(executeAction));
        }

        SelectButtonTooltip = selectButtonTooltip;
        Substructure = substructure;
        // A null or empty name falls back to the prefix plus the Id; for example, prefix "S" and
        // Id 4 give "S4".
        Name = string.IsNullOrEmpty(Substructure.Name) ? defaultPrefix + substructure.Id : Substructure.Name;
        // Without a check function, the command can always execute.
        canExecuteFunction ??= _ => true;
        // The command parameter is ignored; the Substructure field is read when the command runs.
        SelectCommand = new DelegateCommand<ISubStructure>(_ => executeAction(Substructure), canExecuteFunction);
    }

    public string SelectButtonTooltip { get; }

    public ISubStructure Substructure;

    public string Name { get; }

    public DelegateCommand<ISubStructure> SelectCommand { get; }
}
