using System;
using System.Drawing;

namespace GALVENO.Common
{
	/// <summary>
	/// Facts of the operating system's display.
	/// </summary>
	public static class OSHelper
	{
		/// <summary>
		/// Whether the model's items stop listening to each other through weak events (a host
		/// program sets it at its start: the connection service on, the tendon designer's host
		/// application off). No part built reads it yet.
		/// </summary>
		public static bool DisableWeakEventListening { get; set; }

		/// <summary>
		/// Device pixels per device-independent pixel (1/96 inch) of the screen: 1 at 96 dpi, 1.5 at
		/// 144 dpi, as WPF's FormattedText takes it.
		/// </summary>
		public static double PixelsPerDip
		{
			get
			{
				using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
					return graphics.DpiY / 96.0;
			}
		}
	}
}
