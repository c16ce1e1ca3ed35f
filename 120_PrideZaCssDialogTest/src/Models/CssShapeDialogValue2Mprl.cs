/*
 * Dialog entry for an MPRL element, carrying its element id.
 */
using System;

namespace PrideZa.CssDialogTest.Models;

public record CssShapeDialogValue2Mprl(string Name, Guid ElementId) : CssShapeDialogValue2(Name);
