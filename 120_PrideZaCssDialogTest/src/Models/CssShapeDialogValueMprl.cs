/*
 * Dialog value for an MPRL table that holds the table id beside the base name, entries and
 * selection. Clone casts every entry back to CssShapeDialogValue2Mprl, so an entry of another type
 * throws when enumerated. A selection of another type becomes null.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace PrideZa.CssDialogTest.Models;

public class CssShapeDialogValueMprl : CssShapeDialogValue
{
    public Guid MprlTableId
    {
        get;
        set;
    }

    public CssShapeDialogValueMprl(string name, IEnumerable<CssShapeDialogValue2Mprl> values, CssShapeDialogValue2Mprl selectedValue, Guid tableId)
        : base(name, values, selectedValue)
    {
        MprlTableId = tableId;
    }

    public override CssShapeDialogValue Clone()
    {
        return new CssShapeDialogValueMprl(Name, Values.Cast<CssShapeDialogValue2Mprl>(), SelectedValue as CssShapeDialogValue2Mprl, MprlTableId);
    }
}
