/*
 * Parameter bags for the save-cross-section dialog. The input keys are read back in the view
 * model's OnDialogOpened, and the result keys in the service's close callback, so a key renamed on
 * one side must change on both.
 */
using System;
using System.Collections.Generic;
using PrideZa.UserMprl.Infrastructure.Entities;
using Prism.Services.Dialogs;
namespace PrideZa.LibItemsInProjectEditor.ViewModels;

internal class MPRLSaveCssDialogInputParameters : DialogParameters
{
    public MPRLSaveCssDialogInputParameters(string name, IEnumerable<Table> tables, Func<Table> addTableFunc, Func<string,bool> validateName)
    {
        Add("name", name);
        Add("tables", tables);
        Add("addTableFunc", addTableFunc);
        Add("validateName", validateName);
    }
}

internal class MPRLSaveCssDialogResultParameters : DialogParameters
{
    public MPRLSaveCssDialogResultParameters(string name, Table table)
    {
        Add("name", name);
        Add("table", table);
    }
}
