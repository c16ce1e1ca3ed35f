namespace GALVENO.Services.Concrete
{
	/// <summary>
	/// Chapters of the concrete document that are switched on.
	/// </summary>
	public interface IDocumentSetting
	{
	}
}
