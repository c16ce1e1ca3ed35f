/*
 * Dialog value for a custom shape that holds the shape's Guid beside the base name, entry list and
 * selection. Clone builds a new instance from the current name, entries, selection and Guid.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.CssDialogTest.Models;

public class CssShapeDialogValueCustom : CssShapeDialogValue
{
    public Guid CustomShapeGuid
    {
        get;
        set;
    }

    public CssShapeDialogValueCustom(string name, List<CssShapeDialogValue2> values, CssShapeDialogValue2 selectedValue, Guid customShapeGuid)
        : base(name, values, selectedValue)
    {
        CustomShapeGuid = customShapeGuid;
    }

    public override CssShapeDialogValue Clone()
    {
        return new CssShapeDialogValueCustom(Name, Values, SelectedValue, CustomShapeGuid);
    }
}
