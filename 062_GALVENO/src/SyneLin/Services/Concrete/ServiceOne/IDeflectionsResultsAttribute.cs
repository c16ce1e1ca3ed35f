namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// Attribute that carries the loading the deflections were calculated for.
	/// </summary>
	public interface IDeflectionsResultsAttribute
	{
		IDeflectionLoading Loading { get; set; }
	}
}
