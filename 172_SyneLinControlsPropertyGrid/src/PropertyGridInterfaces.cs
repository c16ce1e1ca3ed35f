using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyneLin.Controls.PropertyGrid
{
	/// <summary>
	/// A row of the property grid: a category header (PGCategory) or a property of an object
	/// (PGItem), with its value, how it is shown and whether it can be written.
	/// </summary>
	public interface IPropertyGridItem : INotifyPropertyChanged
	{
		string PgId { get; set; }

		string Name { get; }

		object DisplayName { get; set; }

		string Category { get; }

		object ToolTip { get; set; }

		/// <summary>
		/// The object whose property the row edits (null for a header).
		/// </summary>
		object Object { get; }

		object Value { get; set; }

		object PresentationValue { get; }

		Type PropertyType { get; }

		bool IsHeader { get; }

		bool CanWrite { get; set; }

		bool Show { get; set; }

		event EventHandler<ExceptionEventArgs> ValueError;

		/// <summary>
		/// Reads the value again and tells the editor.
		/// </summary>
		void Refresh();
	}

	/// <summary>
	/// The editor of a row's value (ValueEditorBase and its kinds).
	/// </summary>
	public interface IPropertyValueEditor
	{
		void DirectSetValue();

		void DirectUnload();

		void SetFocus();
	}

	/// <summary>
	/// A row that makes its own editor instead of the grid's editor for its type.
	/// </summary>
	public interface IPropertyGridEditorService
	{
		ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label);
	}

	/// <summary>
	/// A row whose value is chosen from a fixed list.
	/// </summary>
	public interface IUserDefinedCombo
	{
		IEnumerable<object> ArrayItems { get; }
	}

	/// <summary>
	/// A row whose value is chosen from a collection view.
	/// </summary>
	public interface IUserDefinedComboCVS
	{
		ICollectionView ArrayItems { get; }
	}

	/// <summary>
	/// The property type a PGCombo reports, so the grid gives it a combo box editor.
	/// </summary>
	public sealed class UserDefinedCombo
	{
	}

	/// <summary>
	/// The property type a PGComboCVS reports, so the grid gives it a combo box over its view.
	/// </summary>
	public sealed class UserDefinedComboCVS
	{
	}

	/// <summary>
	/// Tells an editor's listeners that it was selected or left.
	/// </summary>
	public class IsSelectedChangedEventArgs : EventArgs
	{
		public IsSelectedChangedEventArgs(bool isSelected)
		{
			IsSelected = isSelected;
		}

		public bool IsSelected { get; }
	}
}

namespace SyneLin.Controls.PropertyGrid.Editors
{
	/// <summary>
	/// A control put in a row by CustomValueEditor that takes the focus itself.
	/// </summary>
	public interface ICustomPGEditorControl
	{
		void SetFocus();
	}
}

namespace SyneLin.Controls.PropertyGrid.Converters
{
	/// <summary>
	/// Converters of a row's typed text to the property's type.
	/// </summary>
	public static class TypeConverterHelper
	{
		/// <summary>
		/// The converter of the type that reads it from text; null when it has none.
		/// </summary>
		public static TypeConverter GetConverter(Type type)
		{
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			return converter != null && converter.CanConvertFrom(typeof(string)) ? converter : null;
		}
	}
}
