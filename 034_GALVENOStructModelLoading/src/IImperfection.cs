using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Concrete : an imperfection of the structural model.
	/// </summary>
	[Guid("23e7c600-8167-4e2a-b303-bf353621f001")]
	public interface IImperfection : IModelItem
	{
		ImperfectionType Type { get; }
		LbaType LbaType { get; }
		GlobalImperfectionMethod Method { get; set; }
		double Amplitude { get; }
		double SwayDx { get; }
		double SwayDy { get; }
		double SwayZeroLevel { get; }
		System.Collections.Generic.IList<IImperfectionValue> Values { get; set; }
	}
}
