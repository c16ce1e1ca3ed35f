namespace PrideZa
{
	/// <summary>
	/// Repository of the library entities (materials, sections ...) a new structural model is
	/// made with.
	/// </summary>
	public interface ILibEntityRepository
	{
	}
}
