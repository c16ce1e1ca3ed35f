namespace PrideZa.Common.Memento
{
	/// <summary>
	/// Keeps and restores the values of the properties marked with <see cref="MementoAttribute"/>.
	/// </summary>
	public interface IMementoService
	{
		void LoadValues(object instance);

		void StoreValues(object instance);
	}
}
