namespace GALVENO.ApplicationSettings
{
	using GALVENO.Units;

	/// <summary>
	/// One kind of application settings, stored as a template per code and unit system.
	/// </summary>
	public interface ISettings
	{
		string DisplayName { get; set; }

		EUnitSystem UnitSystem { get; set; }

		SettingsType GetSettingsType();
	}
}
