using System.Globalization;
using System.Threading;

namespace PrideZa.Diagnostics
{
	public static class ThreadExtensions
	{
		/// <summary>
		/// Sets the thread's UI culture. The second argument (null where a caller gives it) is not read.
		/// </summary>
		public static void SetCurrentUICulture(this Thread thread, CultureInfo culture, object unused = null)
		{
			thread.CurrentUICulture = culture;
		}
	}
}
