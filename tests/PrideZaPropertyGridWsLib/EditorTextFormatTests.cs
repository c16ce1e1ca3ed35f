using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PrideZa.PropertyGrid.WsLib.Controls;
using Xunit;

namespace Tests.PrideZaPropertyGridWsLib
{
	/// <summary>
	/// The text the library item editors of integers and of number groups read and write (their
	/// controls are WPF): ranges of integers, and groups of values repeated a number of times.
	/// </summary>
	public class EditorTextFormatTests
	{
		[Theory]
		[InlineData("1 3-5", new[] { 1, 3, 4, 5 })]
		[InlineData("5-2 7", new[] { 2, 3, 4, 5, 7 })]
		[InlineData("-2", new[] { 0, 1, 2 })]
		[InlineData(" 4 1 ", new[] { 4, 1 })]
		public void IntegersAreReadWithTheirRanges(string text, int[] expected)
		{
			var integers = IntegersHelper.FromString(text);
			Assert.Equal(expected, integers.ToArray());
			Assert.Equal(string.Join(" ", expected), integers.ToMyString());
		}

		[Fact]
		public void NumberGroupsAreReadAndWrittenWithTheirCounts()
		{
			var converter = new MillimetreConverter();
			var groups = NumberGroupsHelper.FromString("50*3 20; 40g10*2", converter);

			Assert.Equal(3, groups.Count);
			Assert.Equal(new[] { (0.05, 3), (0.02, 1) }, groups[0].Select(x => (Math.Round(x.Value, 9), x.Count)));
			Assert.Equal(new[] { (0.04, 1) }, groups[1].Select(x => (Math.Round(x.Value, 9), x.Count)));
			Assert.Equal(new[] { (0.01, 2) }, groups[2].Select(x => (Math.Round(x.Value, 9), x.Count)));
			Assert.Equal("50*3 20; 40; 10*2", groups.ToMyString(converter));
		}

		/// <summary>
		/// Lengths in metres shown in millimetres, as the editors' unit converters do.
		/// </summary>
		private sealed class MillimetreConverter : IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
				((double)value * 1000.0).ToString(CultureInfo.InvariantCulture);

			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
				double.Parse((string)value, CultureInfo.InvariantCulture) / 1000.0;
		}
	}
}
