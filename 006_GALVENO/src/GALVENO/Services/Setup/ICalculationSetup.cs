using System.Runtime.InteropServices;

namespace GALVENO.Services.Setup
{
	/// <summary>
	/// The setup of a calculation (code settings the checks read); kept in its own container of the
	/// model storage.
	/// </summary>
	[Guid("7B4720A2-FB4A-4051-BDC3-EAED1F1B2BCE")]
	public interface ICalculationSetup
	{
	}
}
