// Stands in for System.Windows.GridLength, GridUnitType, HorizontalAlignment and VerticalAlignment of the .NET
// Framework assembly PresentationFramework (WPF), for running the tests under Mono (the protocol
// tables of 089 size and align their columns with them; 028's chart model places its axes by them).
namespace System.Windows
{
	public enum GridUnitType
	{
		Auto = 0,
		Pixel = 1,
		Star = 2
	}

	public struct GridLength
	{
		public GridLength(double pixels)
			: this(pixels, GridUnitType.Pixel)
		{
		}

		public GridLength(double value, GridUnitType type)
		{
			Value = type == GridUnitType.Auto ? 1.0 : value;
			GridUnitType = type;
		}

		public static GridLength Auto => new GridLength(1.0, GridUnitType.Auto);

		public double Value { get; }

		public GridUnitType GridUnitType { get; }

		public bool IsAuto => GridUnitType == GridUnitType.Auto;

		public bool IsAbsolute => GridUnitType == GridUnitType.Pixel;

		public bool IsStar => GridUnitType == GridUnitType.Star;
	}

	public enum HorizontalAlignment
	{
		Left = 0,
		Center = 1,
		Right = 2,
		Stretch = 3
	}

	public enum VerticalAlignment
	{
		Top = 0,
		Center = 1,
		Bottom = 2,
		Stretch = 3
	}
}
