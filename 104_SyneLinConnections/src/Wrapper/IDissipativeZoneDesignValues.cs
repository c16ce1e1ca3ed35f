namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The design values (seismic overstrength and the like) set for a dissipative zone.
	/// </summary>
	public interface IDissipativeZoneDesignValues
	{
	}
}
