/*
 * Holds a database version number, exchanged through GetDbInfo and SetDbInfo.
 */
namespace PrideZa.ConnectionDataStore.Model
{
	public class DbInfo
	{
		public int Version { get; set; }
	}
}
