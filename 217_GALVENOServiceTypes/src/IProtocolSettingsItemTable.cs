namespace GALVENO.ServiceTypes
{
	/// <summary>
	/// One table of the protocol: its name, whether it is printed and the table kind.
	/// </summary>
	public interface IProtocolSettingsItemTable
	{
		bool PrintTable { get; set; }

		string TableName { get; set; }

		object PresenterType { get; set; }
	}
}
