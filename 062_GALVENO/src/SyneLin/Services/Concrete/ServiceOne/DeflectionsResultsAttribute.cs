/*
 * Exposes one deflection loading through the results-attribute interface; the Guid attribute gives
 * the type a fixed identifier.
 */
using System.Runtime.InteropServices;

namespace SyneLin.Services.Concrete.ServiceOne
{
	[Guid("1AD31FBB-DB9C-44AC-9CEF-DA30B27A1C79")]
	public class DeflectionsResultsAttribute : IDeflectionsResultsAttribute
	{
		private IDeflectionLoading loading;

		public IDeflectionLoading Loading
		{
			get => loading;
			set => loading = value;
		}
	}
}
