namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The design values set for a dissipative zone, as the connection analysis reads them from
	/// IDissipativeZone.Setting.
	/// </summary>
	public class DissipativeZoneSetting : IDissipativeZoneDesignValues
	{
	}
}
