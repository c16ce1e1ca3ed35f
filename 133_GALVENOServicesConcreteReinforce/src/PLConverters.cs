using GALVENO.Common.UnitConverters;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// The length converters the section data is written with.
	/// </summary>
	public static class PLConverters
	{
		/// <summary>
		/// The length converter in the application's length unit.
		/// </summary>
		public static readonly PLConverter cDefaultConv = new PLConverter();
	}
}
