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
	Timber,

	/// <summary>
	/// A slot that takes a material of any kind.
	/// </summary>
	Any,
	Bolt,
	Plate,
	Anchor,
	HeadedStud,

	/// <summary>
	/// Reinforcement bars.
	/// </summary>
	Rebar,

	// other callers' names
	MainSteel = Steel,
	Main = Steel,
	SteelEC3 = Steel,
	Welding = Weld
}
