namespace PrideZa;

/// <summary>
/// How a project came about: made new, from the inventory, from a project of the application
/// (IProject), or unknown (None).
/// </summary>
public enum OriginType
{
	None,
	Created,
	Inventory,
	IProject,
}

/// <summary>
/// The application a project's data came from.
/// </summary>
public enum SourceAppType
{
	Unknown,
	IDEA,
	IDEA_Beam,
	IDEABIM,
	PrideZa,
}
