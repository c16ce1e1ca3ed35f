/*
 * Converts WPF colors between RGB and hue-saturation-lightness form, computes a
 * hue-saturation-value form, and derives lighter or less opaque variants. ToHSL yields H, S and L
 * each in 0..1, and ToRGB expects that same range. Lighter goes from RGB to HSL, raises L, and
 * converts back with the original alpha. ToHSV returns hue in degrees from 0 to 360.
 */
using System;
using System.Linq;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
	public struct HSLColor
	{
		public float H { get; set; }
		public float S { get; set; }
		public float L { get; set; }

		public static HSLColor FromHSL(float h, float s, float l)
		{
			return new HSLColor { H = h, S = s, L = l };
		}

		public Color ToRGB(byte alpha)
		{
			double r, g, b;

			// With zero saturation the color is gray, so all three channels equal the lightness.
			if (S == 0)
			{
				r = g = b = L;
			}
			else
			{
				// Maps a hue shifted by a third of the circle to one channel value. It wraps the
				// shift only once, so any input from -1 to 2 lands in 0..1.
				Func<double, double, double, double> converter = (temp1, temp2, temp3) =>
				{
					if (temp3 < 0) ++temp3;
					if (temp3 > 1) --temp3;

					if (temp3 < 1.0 / 6.0) return temp1 + (temp2 - temp1) * 6.0 * temp3;
					if (temp3 < 1.0 / 2.0) return temp2;
					if (temp3 < 2.0 / 3.0) return temp1 + (temp2 - temp1) * (2.0 / 3.0 - temp3) * 6.0;

					return temp1;
				};

				// temp2 and temp1 are the upper and lower channel bounds; for L=0.25 and S=0.5,
				// temp2=0.375 and temp1=0.125.
				double temp2 = L < 0.5f ? L * (1 + S) : L + S - L * S;
				double temp1 = 2 * L - temp2;

				r = converter(temp1, temp2, H + 1.0 / 3.0);
				g = converter(temp1, temp2, H);
				b = converter(temp1, temp2, H - 1.0 / 3.0);
			}
			// The byte cast truncates rather than rounds, so 0.999 becomes 254.
			return Color.FromArgb(alpha, (byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
		}
	}
	public static class MediaExtend
	{
		public static Color Opacity(this Color src, double opacity)
		{
			// Opacity only lowers alpha and never raises it; with opacity 0.5, a color with A=255
			// becomes 127, but one with A=100 is returned unchanged.
			if (255 * opacity < src.A)
				return Color.FromArgb((byte)(255 * opacity), src.R, src.G, src.B);
			else
				return src;
		}

		public static Color Lighter(this Color color)
		{
			const int lightnessSteps = 10;
			HSLColor hsl = ToHSL(color);

			float colorStep = 1.0f / lightnessSteps;
			float lightness = hsl.L;
			// Lightness is measured in tenths; L=0.42 gives 4.2 steps, n=2, and a new L of 0.62.
			// From 9 steps upward, L instead moves halfway to 1, so 0.95 becomes 0.975.
			float steps = lightness / colorStep;

			if (steps < lightnessSteps - 1)
			{
				float n = Math.Min(2, lightnessSteps - 1 - steps);
				hsl.L = (steps + n) * colorStep;
			}
			else
			{
				hsl.L = Math.Min(1, hsl.L + (1 - hsl.L) / 2);
			}
			return hsl.ToRGB(color.A);
		}

		public static HSVColor ToHSV(this Color c)
		{
			var max = new[] { c.R / 255f, c.G / 255f, c.B / 255f }.Max();
			var min = new[] { c.R / 255f, c.G / 255f, c.B / 255f }.Min();
			var divisor = max - min;

			float h;
			float s;
			float v;

			if (max == min)
			{
				h = 0;
			}
			else if (max == c.R / 255f)
			{
				// Adding 360 before the modulo keeps red-dominant hues non-negative when blue
				// exceeds green.
				h = (60f * (c.G / 255f - c.B / 255f) / divisor + 360f) % 360f;
			}
			else if (max == c.G / 255f)
			{
				h = 60f * (c.B / 255f - c.R / 255f) / divisor + 120f;
			}
			else
			{
				h = 60f * (c.R / 255f - c.G / 255f) / divisor + 240f;
			}

			if (max == 0)
			{
				s = 0;
			}
			else
			{
				s = (max - min) / max;
			}

			v = max;
			return new HSVColor { H = h, S = s, V = v };
		}

		public static HSLColor ToHSL(this Color color)
		{

			float r = color.R / 255.0f,
			  g = color.G / 255.0f,
			  b = color.B / 255.0f;

			float
			   max = r > g && r > b ? r : g > b ? g : b,
			   min = r < g && r < b ? r : g < b ? g : b;

			float h, s, l;
			l = s = h = (max + min) / 2.0f;

			if (max == min)
			{
				h = s = 0.0f;
			}
			else
			{
				var d = max - min;
				s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
				if (max == r)
				{
					// Adding 6 when g is less than b keeps h non-negative before it is divided by
					// 6 into the 0..1 range.
					h = (g - b) / d + (g < b ? 6 : 0);
				}
				else if (max == g)
				{
					h = (b - r) / d + 2;
				}
				else
				{
					h = (r - g) / d + 4;
				}
				h /= 6;
			}

			return HSLColor.FromHSL(h, s, l);
		}
	}
}
