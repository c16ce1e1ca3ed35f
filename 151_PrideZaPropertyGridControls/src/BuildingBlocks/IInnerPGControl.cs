using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	/// <summary>
	/// A value committed by an inner control; the flags go to the store's value-changed action as
	/// they are.
	/// </summary>
	public delegate void SetValue<T>(T newValue, bool forceAnnounce, bool updateValue);

	/// <summary>
	/// The result of validating the text an inner control holds, before any value is committed.
	/// </summary>
	public delegate void PropertyValidated(ValidationResult validation);

	/// <summary>
	/// The editing part of a property presenter: it is shown the presenter's state and reports back
	/// the values it commits (ValueSet) and the validation of what is typed (PropertyValidated).
	/// </summary>
	public interface IInnerPGControl<T>
	{
		bool IsReadOnly { get; set; }

		event SetValue<T> ValueSet;

		event PropertyValidated PropertyValidated;

		void OnStateChanged(PropertyPresenterState<T> state);
	}
}
