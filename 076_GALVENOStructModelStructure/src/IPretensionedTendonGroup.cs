using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A group of pretensioned tendons laid out by one source geometry; its items are the tendons.
	/// </summary>
	[Guid("9ff88497-1ebf-4dd0-be2a-13b1198158dd")]
	public interface IPretensionedTendonGroup : IPretensionedTendon, ITendonGeometryMerging
	{
		IEnumerable<ITendon> Tendons { get; }
	}
}
