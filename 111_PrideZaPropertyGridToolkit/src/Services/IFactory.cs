namespace PrideZa.PropertyGrid.Toolkit.Services
{
	/// <summary>
	/// Creates instances of a type.
	/// </summary>
	public interface IFactory<T>
	{
		T Create();
	}

	/// <summary>
	/// Creates instances of a type from a parameter.
	/// </summary>
	public interface IFactory<TParameter, T>
	{
		T Create(TParameter parameter);
	}
}
