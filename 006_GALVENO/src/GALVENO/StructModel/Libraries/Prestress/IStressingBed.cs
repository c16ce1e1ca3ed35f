using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Prestress
{
    /// <summary>
    /// Stressing bed of pretensioned members, a library item of the project; each code has its own
    /// kind (IStressingBedAASHTO, IStressingBedACI, IStressingBedAUS, IStressingBedCAN).
    /// </summary>
    [Guid("6B1C2E4D-8F3A-4C57-9D2E-71A0B5C3E8F4")]
    public interface IStressingBed : IModelItem
    {
    }
}
