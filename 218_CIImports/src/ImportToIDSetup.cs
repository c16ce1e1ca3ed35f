namespace CI.Imports
{
	/// <summary>
	/// Options of an import, handed to the importer program as an XML file (-options:).
	/// No caller sets or reads an option.
	/// </summary>
	public class ImportToIDSetup
	{
	}
}
