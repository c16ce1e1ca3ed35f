using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of a beam of the connection; a stub of a beam keeps its beam's kind with Stub added.
	/// </summary>
	[Flags]
	public enum BeamType
	{
		Structural = 0,
		Segment = 1,
		Added = 2,
		Solid = 4,
		Cleat = 8,
		ShearIron = 16,
		Stub = 32,
	}
}
