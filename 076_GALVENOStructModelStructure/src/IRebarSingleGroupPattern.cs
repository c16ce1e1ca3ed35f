using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Reinforcement Single rebar group pattern
	/// </summary>
	[Guid("62856703-bbe6-47cf-91a0-2dc4f39f6da5")]
	public interface IRebarSingleGroupPattern : IRebarPatternBase
	{
		IList<IRebarSingleSelection> Rebars { get; }
	}
}
