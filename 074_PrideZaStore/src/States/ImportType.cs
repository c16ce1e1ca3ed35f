namespace PrideZa.Store.States
{
	/// <summary>
	/// Kind of file a project imports without the BIM application (IBimService.ImportFromFileAsync);
	/// an IFC file may come from a CAD application.
	/// </summary>
	public enum ImportType
	{
		Ifc,
	}
}
