namespace PrideZa.UserMprl;

/// <summary>
/// The material kind under which the user's own sections are listed.
/// </summary>
public enum UserMprlMaterial
{
	Steel,
	Concrete,
	Timber,
}
