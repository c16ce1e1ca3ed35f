using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Toolkit.Mvvm
{
	/// <summary>
	/// The view model of a property editor, joined to the property through its store.
	/// </summary>
	public interface IPropertyPresenterViewModel<T>
	{
		void SetStore(IPropertyPresenterStore<T> store);
	}
}
