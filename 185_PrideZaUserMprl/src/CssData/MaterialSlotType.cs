using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Values are implicit, so inserting a member renumbers all later ones.
/// </summary>
public enum MaterialSlotType
{
	Steel,
	Concrete,
	Weld,
	Timber
}
