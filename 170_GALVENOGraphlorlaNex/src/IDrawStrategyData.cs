using System;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Element can return this interface to be able to draw.
	/// </summary>
	public interface IDrawStrategyData
	{
		/// <summary>
		/// Item color.
		/// </summary>
		Color Color { get; }

		/// <summary>
		/// Strategy kind, typed as Enum so any enumeration can be used.
		/// </summary>
		Enum TypeStrategy { get; }

		/// <summary>
		/// Font family name of the label.
		/// </summary>
		string FontFamilyName { get; }

		/// <summary>
		/// Font size
		/// </summary>
		float FontSize { get; }

		/// <summary>
		/// Name the label is showing.
		/// </summary>
		string Label { get; }

		/// <summary>
		/// When true, the label is drawn over LabelBackgroundColor.
		/// </summary>
		bool FillLabelBackGround { get; }

		/// <summary>
		/// Color of text.
		/// </summary>
		Color LabelColor { get; }

		/// <summary>
		/// Background color.
		/// </summary>
		Color LabelBackgroundColor { get; }


		/// <summary>
		/// The same number mean, that it is the same object.
		/// </summary>
		int UniqueID { get; }

		/// <summary>
		/// Is area selected
		/// </summary>
		bool IsSelected { get; }
	}
}
