using System.Windows;
using System.Windows.Markup;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Base content container class
	/// </summary>
	[ContentProperty("Content")]
	public class Fragment : FrameworkElement
	{
		/// <summary>
		/// Identifies the Content dependency property.
		/// </summary>
		private static readonly DependencyProperty ContentProperty =
			DependencyProperty.Register("Content", typeof(FrameworkContentElement), typeof(Fragment));

		/// <summary>
		/// Gets or sets the Content object.
		/// </summary>
		public FrameworkContentElement Content
		{
			get => (FrameworkContentElement)GetValue(ContentProperty);
			set => SetValue(ContentProperty, value);
		}
	}
}
