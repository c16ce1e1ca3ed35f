// Stands in for System.Windows.Media.Color of the .NET Framework assembly PresentationCore (WPF), for
// running the tests under Mono, which has no WPF: the type must be there for the classes that hold a
// color (e.g. 144's Geom2DDebug.SceneHelperItem) to load. Only the members that the project calls.
namespace System.Windows.Media
{
	public struct Color : IEquatable<Color>
	{
		public byte A { get; set; }

		public byte R { get; set; }

		public byte G { get; set; }

		public byte B { get; set; }

		public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color() { A = a, R = r, G = g, B = b };

		public static Color FromRgb(byte r, byte g, byte b) => FromArgb(0xFF, r, g, b);

		public bool Equals(Color other) => A == other.A && R == other.R && G == other.G && B == other.B;

		public override bool Equals(object obj) => obj is Color other && Equals(other);

		public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;

		public static bool operator ==(Color a, Color b) => a.Equals(b);

		public static bool operator !=(Color a, Color b) => !a.Equals(b);

		public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
	}
}
