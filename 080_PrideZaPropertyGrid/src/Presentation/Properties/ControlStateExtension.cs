/*
 * Dispatches a plain value change. The action's defaults leave the local value unchanged.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	public static class ControlStateExtension
	{
		public static void DispatchSet<T>(this IPropertyPresenterStore<T> state, T newState)
		{
			state.Dispatch(new PropertyValueChangedAction<T>(newState));
		}
	}
}
