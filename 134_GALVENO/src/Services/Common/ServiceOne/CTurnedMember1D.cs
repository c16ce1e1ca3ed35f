using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Common.ServiceOne
{
	/// <summary>
	///  Trida objektu, ktery se zpracovava na prechodu do layoutu,
	/// </summary>
	public class CTurnedMember1D
	{
		public CTurnedMember1D()
		{}

		public IMember1D Member1D {get; set;}

		public bool Turned {get; set;}// is member member turned in the structural model
    }
}
