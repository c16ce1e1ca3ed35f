namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// The loading of a deflection calculation; no file reads any of its values.
	/// </summary>
	public interface IDeflectionLoading
	{
	}
}
