using System;

namespace PrideZa.CssDialogService.Models;

/// <summary>
/// Where a library cross-section comes from: a table of the MPRL catalogue (table id and the
/// element's name) or the user's own library (the section's id; general sections are kept apart).
/// </summary>
public abstract record class CssRef
{
	private CssRef()
	{
	}

	public sealed record class Mprl(Guid TableId, string ElementName) : CssRef;

	public sealed record class Custom(Guid Id, bool IsGeneralCss) : CssRef;
}

/// <summary>
/// A reference to a library cross-section with the name it is shown under; a catalogue section
/// given without a name goes by its element's name.
/// </summary>
public sealed record class CssRefNamed(string Name, CssRef Ref)
{
	public CssRefNamed(CssRef.Mprl mprlRef)
		: this(mprlRef.ElementName, mprlRef)
	{
	}
}
